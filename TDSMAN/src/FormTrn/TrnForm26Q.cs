/*
 * Drives the Form 26Q (Domestic) return screen, where a financial year, a quarter and a company
 * are picked and their challan and deductee records are then maintained. Loading fills the three
 * selector combos, and cmbMain_SelectedIndexChanged turns a complete selection into
 * lngBasicInfoID, loads the basic details and unlocks the tabs. The inherited toolbar buttons
 * change meaning with lblSearchMode.Text. Sort starts a new challan or deductee, Edit goes to the
 * grid double-click handlers, and Cancel either generates returns or goes back to Basic
 * Information. lblMode, lblSearchMode, lngBasicInfoID and lngChallanID carry the shared state
 * between handlers, so they must be set before the handlers that read them run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Compatibility.VB6;

using ZALVINOR.VB;

using TDSMAN.Classes;
using TDSMAN.FormRpt;
using CrystalDecisions.CrystalReports.Engine;
using System.Threading;

namespace TDSMAN.FormTrn
{
    public partial class TrnForm26Q : TDSMAN.FormGen.GenForm
    {
        #region -- Variables Declared --

        private DMLService dmlService = new DMLService();
        private CommonService cmnService = new CommonService();
        private DateService dtService = new DateService();
        /// <summary>
        /// Gives the challan serial numbers and resolves the basic-info id; its version settings
        /// are read as static members of the same class.
        /// </summary>
        private TDSMAN.Classes.TDSMAN TdsMan = new TDSMAN.Classes.TDSMAN();

        private DataSet dsetGridClone = new DataSet();
        private DataSet dsetChallanGridClone = new DataSet();
        private DataSet dsetChallanDetailsGridClone = new DataSet();

        private RptDialog rptDialog = new RptDialog();

        private ZALVINOR.VB.JVBCommon mainVB = new JVBCommon();

        private long lngSearchId;
        /// <summary>
        /// Used in the Exit caption and passed to T_ReturnBasicInfoId, so it decides which form's
        /// basic-info record is looked up.
        /// </summary>
        private string strFormNo = "26Q";
        private string strSQL;
        private string strQuery;
        private string strOrderBy;
        private string strCheckFields;
        private string strTempMode;
        private string strSQLGridViewTabPages;

        /// <summary>
        /// Set each time a full year/quarter/company selection is made; challan serial numbers and
        /// the NIL-return, address-change and status checks are all keyed on it.
        /// </summary>
        private long lngBasicInfoID;
        /// <summary>
        /// Limits the deductee serial-number lookup to one challan's rows, so it must point at the
        /// open challan before a deductee is added.
        /// </summary>
        private long lngChallanID;
        private long lngDeducteeDetailID;
        private long lngDeducteeID;

        private string strSQLShowHelpDeductee;
        private string strSQLShowHelpPAN;
        private bool blnShowHelp = true;
        private bool blnShowPANHelp = true;

        private string strStateCode;
        private string strRPStateCode;
        private string strDStateCode;
        private string strMinistryCode;

        private bool blnChkChanged = true;
        private bool blnSectionDisplay = true;

        private System.Data.IDataReader drdShowDeducteePAN = null;
        private ToolTip tllTip = new ToolTip();

        private string[,] strArray = null;
        string[,] strMatrix = null;

        string strBatFile = "";
        string strFVUFile = "";
        string strCSIDownloadFilePath = "";
        string strConsolidatedStatementPath = "";
        string newOutputFileName = "";

        #endregion

        #region -- Controls Declared --

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pages are added to and removed from this tab control at run time; Cancel puts Basic
        /// Information back and takes Challan Details out.
        /// </summary>
        private TabControl tbcCompany;
        private TabPage tbpBasicInformation;
        private TabPage tbpChallanDetails;
        private TabPage tbpDeducteeDetails;
        private TabPage tbpGenerateTDSReturn;
        private GroupBox grpBasicInformation;
        private TextBox txtCompanyPrefix;
        private Label label6;
        private Label label4;
        private TextBox txtBranch;
        private Label label7;
        private TextBox txtPANNo;
        private Label label8;
        private TextBox txtTANNo;
        private Label label9;
        private GroupBox grpResponsiblePerson;
        private TextBox txtRPMobileNo;
        private Label label35;
        private TextBox txtRPFatherName;
        private Label label29;
        private TextBox txtRPDesignation;
        private Label label33;
        private TextBox txtRPName;
        private Label label27;
        private TextBox txtRPPhone;
        private Label label20;
        private Label label21;
        private TextBox txtRPAddress5;
        private Label label22;
        private TextBox txtRPEmail;
        private Label label23;
        private TextBox txtRPAddress4;
        private Label label24;
        private TextBox txtRPAddress3;
        private Label label25;
        private TextBox txtRPAddress2;
        private Label label26;
        private ComboBox cmbRPState;
        private Label label28;
        private TextBox txtRPSTD;
        private Label label38;
        private TextBox txtRPPIN;
        private TextBox txtRPAddress1;
        private Label label40;
        private GroupBox grpGovtDeductors;
        private TextBox txtOtherMinistry;
        private Label label31;
        private ComboBox cmbMinistry;
        private Label label39;
        private TextBox txtPAORegNo;
        private Label label32;
        private TextBox txtPAOCode;
        private Label label34;
        private TextBox txtDDORegNo;
        private Label label41;
        private ComboBox cmbGovtDedState;
        private Label label42;
        private TextBox txtDDOCode;
        private Label label44;
        private GroupBox grpAddress;
        private TextBox txtPhone;
        private Label label10;
        private Label label16;
        private TextBox txtAddress5;
        private Label label15;
        private TextBox txtEmail;
        private Label label14;
        private TextBox txtAddress4;
        private TextBox txtAddress3;
        private TextBox txtAddress2;
        private ComboBox cmbState;
        private Label label17;
        private TextBox txtSTD;
        private Label label18;
        private TextBox txtPIN;
        private TextBox txtAddress1;
        private GroupBox grpCompanyName;
        private Label label3;
        private Label label11;
        private Panel pnlChallanDisplay;
        private Panel pnlChallanEntry;
        private Label lblSrlNo;
        private Label label13;
        private MaskedTextBox mskDateOfPayment;
        private Label lblBSRCode;
        private TextBox txtBSRCode;
        private TextBox txtChallanNo;
        private TextBox txtTransferVoucherNo;
        private Label lblTrVchNo;
        private TextBox txtChequeNo;
        private Label label47;
        private TextBox txtTDS;
        private Label label48;
        private TextBox txtSurcharge;
        private Label label49;
        private TextBox txtInterests;
        private Label label50;
        private TextBox txtEducationCess;
        private Label label51;
        private TextBox txtOthersAllocated;
        private Label lblOthersAllocated;
        private TextBox txtInterestAllocated;
        private Label lblInterestAllocated;
        private Label label54;
        private TextBox txtOthers;
        private Label label55;
        private TextBox txtRemarks;
        private Label lblRemarks;
        /// <summary>
        /// Double-clicking this grid is also the Edit path for challans, because BtnEdit_Click
        /// calls the same handler.
        /// </summary>
        private DGControl.DGControl dgcViewChallan;
        private Label label57;
        private ComboBox cmbSection;
        private GroupBox grpMain;
        private ComboBox cmbQuarter;
        private Label label2;
        private ComboBox cmbFinancialYear;
        private Label label1;
        private ComboBox cmbCompany;
        private Label label5;
        private TextBox txtDeductorType;
        private Panel pnlDeducteeEntry;
        private TextBox txtDeducteeTaxDeposited;
        private Label label58;
        private Label label59;
        private TextBox txtDeducteeCess;
        private Label label60;
        private TextBox txtDeducteeSurcharge;
        private Label label61;
        private TextBox txtDeducteeIncometax;
        private Label label62;
        private TextBox txtDeducteeRate;
        private Label label63;
        private TextBox txtDeducteeAmountOfPayment;
        private Label label64;
        private TextBox txtDeducteePAN;
        private Label label67;
        private TextBox txtDeducteeName;
        private Label label68;
        private Label label69;
        private MaskedTextBox mskDeducteeDate;
        private Panel pnlChallanDetails;
        private Label label71;
        private Label label37;
        private Label lblViewChallanDetailsChallanNo;
        private Label label76;
        private Panel panel1;
        /// <summary>
        /// Deductee grid; BtnEdit_Click calls its double-click handler in Deductee Details mode.
        /// </summary>
        private DGControl.DGControl dgcViewDeductee;
        private Label label77;
        private GroupBox grpRemarks;
        private RadioButton rbnNormal;
        private RadioButton rbnTransporter;
        private RadioButton rbnNoDeduction;
        private RadioButton rbnLowerNoDeduction;
        private ComboBox cmbDeducteeCode;
        private Label label85;
        private Button btnErrorViewClose;
        private Label label43;
        private TextBox txtOldDeducteeTaxDeposited;
        private GroupBox grpViewErrors;
        private WebBrowser wbrDisplayErrors;
        private TextBox txtOldDeducteeCess;
        private TextBox txtOldDeducteeSurcharge;
        private TextBox txtOldDeducteeIncometax;
        private TextBox txtOldDeducteeTotal;
        private GroupBox grpNILReturn;
        private CheckBox chkNILReturn;
        private Label label108;
        private TextBox txtChallanNoSearch;
        private Label label109;
        private ComboBox cmbSectionNoSearch;
        private Label label110;
        private TextBox txtSlNoSearch;
        private Label label111;
        private MaskedTextBox mskDepositDateSearch;
        private Label label112;
        private Label label113;
        private TextBox txtTransferVoucherNoSearch;
        public GroupBox grpSearchDeductee;
        private Label label114;
        private TextBox txtDeducteeNameSearch;
        private Label label115;
        private MaskedTextBox mskDateSearch;
        private Label label116;
        private Label label117;
        private TextBox txtPANSearch;
        private Label label118;
        private TextBox txtSlNoDSearch;
        public Button btnSearchCancelDeductee;
        public Button btnSearchDeductee;
        private GroupBox grpAddressChange;
        private CheckBox chkRPAddressChange;
        private CheckBox chkAddressChange;
        private ListBox lstDeducteeHelp;
        private ListBox lstPANHelp;
        private TextBox txtOldDeducteeName;
        private LinkLabel lnkViewCompanyDetails;
        private Label label78;
        private Label label79;
        private Label label80;
        private CheckBox chkBookEntry;
        private Button btnChallanDeducteeEntry;
        private Label label65;
        private GroupBox grpControlSummary;
        private Label lblLabel2;
        private Label lblLabel1;
        private Label lblLabel4;
        private Label lblLabel3;
        private Panel pnlLine;
        private Label label12;
        private Label lblMessageLabel;
        private Label lblMsgDisplay;
        private Label lblSectionDisplay;
        /// <summary>
        /// These are Labels even though they carry the txt and msk prefixes, so the values they
        /// show (serials, totals, differences, summaries) cannot be typed into.
        /// </summary>
        private Label txtViewChallanDetailsSrlNo;
        private Label txtViewChallanDetailsChallanNo;
        private Label mskViewChallanDetailsDate;
        private Label txtViewChallanDetailsSection;
        private Label txtChallanSrlNo;
        private Label txtTotalTax;
        private Label txtDeducteeSrlNo;
        private Label lblDisplayRate;
        private Label txtDeducteeTotal;
        private Label txtViewChallanDetailsTotalTax;
        private Label txtViewDeducteeTotalTaxDeposited;
        private Label txtViewChallanDetailsDifference;
        private Label txtTAN;
        private Label txtType;
        private Label txtPAN;
        private Label txtTotalChallanRecords;
        private Label txtTotalChallanAmount;
        private Label txtTotalDeducteeRecords;
        private Label txtTotalDeducteeTDS;
        private TextBox txtDedEmpColName;
        private Label lblDedEmpColName;
        private Label txtResponsiblePersonName;
        private LinkLabel lnkViewRPDetails;
        private Label label75;
        private Label txtAmountPaid;
        private Label label30;
        private GroupBox grpGenerateReturns;
        private Label lblGenerateTDSMessage;
        private TextBox txtAssessmentYear;
        private SaveFileDialog dlgOpenOutputFile;
        private TextBox txtTextFilePath;
        private TextBox txtFVUPath;
        private MaskedTextBox mskViewCSIFileDownloadTo;
        private MaskedTextBox mskViewCSIFileDownloadFrom;
        private GroupBox grpReturnFilingStatus;
        private Label label36;
        private Label label45;
        private Label label46;
        private Label txtReceiptNo;
        private Label txtDateofFiling;
        private Label txtTokenNo;
        private Button btnOpenOutputFolder;
        private Label lblHeadingGenerateMessage;
        private GroupBox grpInsertCompanyInfo;
        private TextBox txtDeductorTypeStateID;
        private TextBox txtDeductorTypeID;
        private TextBox txtMinistryId;
        private GroupBox grpLastGenerationStatus;
        private Button btnViewStatus;
        private Label lblLastGenerationStatus;
        private Button btnPrintErrorReport;
        private Button btnQuitGenerateReturns;
        private RadioButton rbnHigherRate;
        private Label label52;
        private Label label53;
        private GroupBox grpStep1;
        private Button btnGenerateTextFile;
        private TextBox txtInputFileName;
        private Label label56;
        private GroupBox groupBox1;
        private Button btnPrint27A;
        private Button btnValidateTextFile;
        private Button btnOutputFolderChange;
        private TextBox txtOutputFolder;
        private Label label19;
        private CheckBox chkCSIFileDownload;
        private System.Windows.Forms.Timer tmrShowValidationStatus;
        private Label lblGenerateTDSMessage1;
        private RadioButton rbnThresholdLimit;
        private CheckBox chkCashBookEntry;
        private Label lblDeductedDate;
        private Label lblDeductedDateFormat;
        private MaskedTextBox mskDeductedDate;

        #endregion

        #region -- Form Level Events --

        /// <summary>
        /// Builds the designer controls; all data loading is left to the Load handler.
        /// </summary>
        public TrnForm26Q()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Sets the form's opening state, fills the financial-year, quarter and company combos, and
        /// keeps the tabs locked until a full selection is made.
        /// </summary>
        private void TrnForm26Q_Load(object sender, EventArgs e)
        {
            try
            {
                lblMode.Text = "View Mode";
                // The status buttons are first set for View Mode; BtnAdd_Click below then sets
                // them again for its own state.
                cmnService.J_StatusButton(this, lblMode.Text);

                base.BtnExit.Text = "E&xit from " + strFormNo;
                lblTitle.Text = "Form 26Q (Domestic)";      // To Change the Title

                // Called directly to reuse its button setup; it leaves lblSearchMode at "General
                // Mode", so the next line must follow it to switch to Basic Information.
                BtnAdd_Click(sender, e);
                lblSearchMode.Text = "Basic Information";

                // Stays disabled until cmbMain_SelectedIndexChanged loads basic details for a full
                // selection.
                tbcCompany.Enabled = false;

                // Only assessment years with VISIBILITY_FLAG 0 are offered, newest first because
                // of ASST_ID DESC.
                strSQL = " SELECT ASST_ID, "
                       + "        FA_YEAR "
                       + "FROM   MST_ASSESSMENT "
                       + "WHERE  VISIBILITY_FLAG = 0 "
                       + "ORDER BY ASST_ID DESC";
                // If the year list fails to load, the method stops here and the quarter and
                // company combos stay empty.
                if (!dmlService.J_PopulateComboBox(strSQL, ref this.cmbFinancialYear, 1, J_ComboBoxSelectedIndex.YES)) return;
                // These exact strings are compared later ("Q1", "Q4") for the version limits in
                // BtnCancel_Click, so changing them would silence those checks.
                string[] QuarterArray = { "Q1", "Q2", "Q3", "Q4" };
                dmlService.J_PopulateComboBox(QuarterArray, ref cmbQuarter, 1);

                strSQL = " SELECT COMPANY_ID, "
                       + "        COMPANY_NAME "
                       + "FROM   MST_COMPANY "
                       + "ORDER BY COMPANY_NAME";
                // cmbMain_SelectedIndexChanged treats index 0 of this combo as "no company"
                // (SelectedIndex <= 0), while the year combo only counts index -1 as empty.
                if (!dmlService.J_PopulateComboBox(strSQL, ref this.cmbCompany)) return;

                cmbCompany.Select();
            }
            catch (Exception exp)
            {
                // Any failure during loading is only shown to the user; the form stays open in
                // whatever state it reached.
                cmnService.J_UserMessage(exp.Message);
            }
        }
        /// <summary>
        /// Despite its name, this leaves the form in a browsing state: the buttons are styled for
        /// Add Mode, but the labels go back to View and General mode, and Save and Cancel are
        /// switched off.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                lblMode.Text = "Add Mode";
                // J_StatusButton reads the mode text passed to it, so lblMode must hold "Add Mode"
                // at this point.
                cmnService.J_StatusButton(this, lblMode.Text);      // Disables and Back Colors

                // The label is set back after the status call, so only the button states reflect
                // Add Mode while the user sees View Mode.
                lblMode.Text = "View Mode";
                lblSearchMode.Text = "General Mode";

                #region -- All Field Enables and Disables --

                lblMode.ForeColor = Color.Yellow;

                // Save and Cancel stay off because no record or full selection exists yet;
                // cmbMain_SelectedIndexChanged makes Cancel visible again once details load.
                base.BtnSave.Enabled = false;
                base.BtnSave.BackColor = Color.LightGray;

                base.BtnCancel.Enabled = false;
                base.BtnCancel.BackColor = Color.LightGray;

                BtnExit.Enabled = true;
                BtnExit.BackColor = Color.Lavender;

                // Cleared so no field-check list from an earlier operation carries over.
                strCheckFields = "";
                #endregion

                cmbFinancialYear.Select();
            }
            catch (Exception exp)
            {
                cmnService.J_UserMessage(exp.Message);
            }
        }
        /// <summary>
        /// Edit has no logic of its own here; it sends the user to the matching grid's double-click
        /// handler by search mode, and does nothing in any other mode.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            if (lblSearchMode.Text == "Challan Details")
            {
                dgcViewChallan_DoubleClick(sender, e);
            }
            else if (lblSearchMode.Text == "Deductee Details")
            {
                dgcViewDeductee_DoubleClick(sender, e);
            }
        }
        /// <summary>
        /// All saving, for every mode, is handed to Insert_Update_Delete_Data.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            Insert_Update_Delete_Data();
        }
        /// <summary>
        /// Has two roles. In Basic Information mode the button is captioned "Generate Returns" and
        /// starts return generation; in any other mode it leaves challan or deductee entry and goes
        /// back to the Basic Information tab.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (lblSearchMode.Text == "Basic Information")
                {
                    // The evaluation build refuses Q4. For example, Q3 passes this check, but Q4
                    // shows the version message and stops before generation.
                    if (TDSMAN.Classes.TDSMAN.T_pVersionType == (int)VersionType.EVALUATION)
                    {
                        if (cmbQuarter.Text == "Q4")
                        {
                            cmnService.J_UserMessage(TDSMAN.Classes.TDSMAN.T_pVersionTypeMessage);
                            return;
                        }
                    }
                    else if (TDSMAN.Classes.TDSMAN.T_pVersionType == (int)VersionType.JNTU)
                    {
                        if (cmbQuarter.Text != "Q1")
                        {
                            cmnService.J_UserMessage("Only 1st Quarter can be generated in this version");
                            return;
                        }
                    }

                    // Reached only after the version checks pass; generation itself happens in
                    // btnGenerateReturns_Click.
                    btnGenerateReturns_Click(sender, e);
                }
                else
                {
                    // Non-basic modes: go back to browsing the basic information for the current
                    // selection.
                    lblMode.Text = "View Mode";
                    lblMode.ForeColor = Color.Yellow;
                    lblSearchMode.Text = "Basic Information";

                    tbcCompany.TabPages.Add(tbpBasicInformation);
                    tbcCompany.TabPages.Remove(tbpChallanDetails);

                    tbcCompany.SelectTab(tbpBasicInformation);

                    // Re-running the selection handler clears the controls and reloads the basic
                    // details, the control summary and the button states for lngBasicInfoID.
                    cmbMain_SelectedIndexChanged(sender, e);

                    // Save and the record toolbar buttons are switched off because Basic
                    // Information has no grid to edit, delete, search, sort or refresh.
                    base.BtnSave.Enabled = false;
                    base.BtnSave.BackColor = Color.LightGray;

                    btnChallanDeducteeEntry.Text = "Challan && Deductee Entry";
                    BtnEdit.Enabled = false;
                    BtnEdit.BackColor = Color.LightGray;
                    BtnDelete.Enabled = false;
                    BtnDelete.BackColor = Color.LightGray;
                    BtnSearch.Enabled = false;
                    BtnSearch.BackColor = Color.LightGray;
                    BtnSort.Enabled = false;
                    BtnSort.BackColor = Color.LightGray;
                    BtnRefresh.Enabled = false;
                    BtnRefresh.BackColor = Color.LightGray;

                    // Both search panels are hidden so neither challan nor deductee search
                    // controls stay on screen over the basic tab.
                    grpSearch.Visible = false;
                    grpSearchDeductee.Visible = false;
                    lblMsgDisplay.Visible = false;

                    // Unlocks the year, quarter and company selectors so a different return can be
                    // chosen.
                    grpMain.Enabled = true;
                }
            }
            catch (Exception exp)
            {
                cmnService.J_UserMessage(exp.Message);
            }
        }
        /// <summary>
        /// Works as the "new record" command for the current mode: it prepares a blank challan or
        /// deductee entry, or unlocks the Basic Information groups for change.
        /// </summary>
        private void BtnSort_Click(object sender, EventArgs e)
        {
            try
            {
                if (lblSearchMode.Text == "Challan Details")
                {
                    // When a new record is started from Edit Mode, the entry, edit and delete
                    // buttons are switched back on.
                    if (lblMode.Text == "Edit Mode")
                    {
                        btnChallanDeducteeEntry.Enabled = true;
                        btnChallanDeducteeEntry.BackColor = Color.Lavender;
                        BtnEdit.Enabled = true;
                        BtnEdit.BackColor = Color.Lavender;
                        BtnDelete.Enabled = true;
                        BtnDelete.BackColor = Color.Lavender;
                    }

                    lblMode.Text = "Add Mode";
                    lblMode.ForeColor = Color.GreenYellow;

                    #region -- Challan Details Controls Clear and Disable --

                    // Clears earlier values before the serial number is filled in below, so the
                    // new number is not wiped.
                    ClearControls();

                    // New challans do not show the allocated interest and others fields, so
                    // Remarks is moved up into the space they leave.
                    lblInterestAllocated.Visible = false;
                    txtInterestAllocated.Visible = false;
                    lblOthersAllocated.Visible = false;
                    txtOthersAllocated.Visible = false;
                    lblRemarks.Location = new Point(14, 334);
                    txtRemarks.Location = new Point(74, 331);

                    // Changes the challan field colours to match the Add Mode just set.
                    this.BackgroundColorChangeChallan(lblMode.Text);

                    // The next challan serial comes from TdsMan and is keyed on the current
                    // basic-info id, so it must already be resolved.
                    txtChallanSrlNo.Text = Convert.ToString(TdsMan.T_ReturnSrlNo(lngBasicInfoID, T_SRL_NO.CHALLAN));

                    #endregion

                    cmbSection.Select();

                    BtnSearch.Enabled = true;
                    BtnSearch.BackColor = Color.Lavender;
                    BtnRefresh.Enabled = true;
                    BtnRefresh.BackColor = Color.Lavender;
                }
                else if (lblSearchMode.Text == "Deductee Details")
                {
                    if (lblMode.Text == "Edit Mode")
                    {
                        btnChallanDeducteeEntry.Enabled = true;
                        btnChallanDeducteeEntry.BackColor = Color.Lavender;
                        BtnEdit.Enabled = true;
                        BtnEdit.BackColor = Color.Lavender;
                        BtnDelete.Enabled = true;
                        BtnDelete.BackColor = Color.Lavender;
                    }

                    lblMode.Text = "Add Mode";
                    lblMode.ForeColor = Color.GreenYellow;

                    #region -- Deductee Controls Clear and Disable --

                    // The deducted-date field is hidden for a new deductee entry.
                    lblDeductedDate.Visible = false;
                    mskDeductedDate.Visible = false;
                    lblDeductedDateFormat.Visible = false;

                    ClearControls();

                    this.BackgroundColorChangeDeductee(lblMode.Text);

                    // The next deductee serial is the highest SL_NO among this challan's deductee
                    // rows plus one; for example, a challan whose highest serial is 7 gets 8.
                    txtDeducteeSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", "CHALLAN_ID = " + lngChallanID + "") + 1);

                    #endregion

                    BtnSearch.Enabled = true;
                    BtnSearch.BackColor = Color.Lavender;
                    BtnRefresh.Enabled = true;
                    BtnRefresh.BackColor = Color.Lavender;
                    txtDeducteeName.Select();
                }
                else if (lblSearchMode.Text == "Basic Information")
                {
                    // Basic Information mode: unlocks the selector, NIL-return and address-change
                    // groups for change.
                    grpMain.Enabled = true;
                    grpNILReturn.Enabled = true;
                    grpAddressChange.Enabled = true;
                    // Challan and deductee entry is offered only when the return is not marked
                    // NIL.
                    if (!chkNILReturn.Checked)
                    {
                        btnChallanDeducteeEntry.Enabled = true;
                        btnChallanDeducteeEntry.BackColor = Color.Lavender;
                    }

                    base.BtnCancel.Enabled = true;
                    base.BtnCancel.BackColor = Color.Lavender;

                    // The generation and last-status panels are hidden while basic details are
                    // being changed.
                    grpGenerateReturns.Visible = false;
                    grpLastGenerationStatus.Visible = false;

                    // Sort is switched off so this unlock cannot be repeated until the state is
                    // reset.
                    BtnSort.Enabled = false;
                    BtnSort.BackColor = Color.LightGray;

                    // Re-applies the NIL-return rules for this basic-info id after the general
                    // unlock above.
                    this.EnabilityNILReturn(lngBasicInfoID);
                }
            }
            catch (Exception exp)
            {
                cmnService.J_UserMessage(exp.Message);
            }
        }
        /// <summary>
        /// Releases the data service before closing, so no handler should reach the database after
        /// this point.
        /// </summary>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            dmlService.Dispose();
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Reacts to the year, quarter and company selection. If any one is missing, it clears and
        /// hides the return workspace; otherwise it resolves the basic-info id and loads everything
        /// that depends on it. It is also called from Cancel to refresh the basic tab.
        /// </summary>
        private void cmbMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The three guard branches below do the same thing; for example, a chosen year and
            // quarter with company index 0 hides the tabs, the summaries, Cancel and the entry
            // button.
            if (cmbFinancialYear.SelectedIndex < 0)
            {
                ClearControls();
                tbcCompany.Visible = false;
                ControlSummaryVisible(false, false, false, false, false, false, false);
                ReturnFilingStatusVisible(false, false, false, false, false, false);
                base.BtnCancel.Visible = false;
                btnChallanDeducteeEntry.Visible = false;
            }
            else if (cmbCompany.SelectedIndex <= 0)
            {
                ClearControls();
                tbcCompany.Visible = false;
                ControlSummaryVisible(false, false, false, false, false, false, false);
                ReturnFilingStatusVisible(false, false, false, false, false, false);
                base.BtnCancel.Visible = false;
                btnChallanDeducteeEntry.Visible = false;
            }
            else if (cmbQuarter.Text == "")
            {
                ClearControls();
                tbcCompany.Visible = false;
                ControlSummaryVisible(false, false, false, false, false, false, false);
                ReturnFilingStatusVisible(false, false, false, false, false, false);
                base.BtnCancel.Visible = false;
                btnChallanDeducteeEntry.Visible = false;
            }
            else
            {
                ClearControls();
                // The year and company ids come from each combo's item data, not from the display
                // text, and with the quarter text and form number they pick the basic-info record.
                lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, Convert.ToInt32(Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, Convert.ToInt32(Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), strFormNo);

                // If loading the basic details fails, the method returns before the checks below
                // run, and the tab visibility is left as it was.
                if (this.LoadBasicDetails(Convert.ToInt32(Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), lngBasicInfoID))
                {
                    tbcCompany.Enabled = true;
                    tbcCompany.Visible = true;
                    base.BtnCancel.Visible = true;
                    // The caption matches BtnCancel_Click, which treats Cancel in Basic
                    // Information mode as the command to generate returns.
                    BtnCancel.Text = "Generate Returns";
                    btnChallanDeducteeEntry.Visible = true;
                }
                else return;
                // Each of these checks reads the id just resolved, so they must run after it is
                // set and after the basic details load.
                this.EnabilityNILReturn(lngBasicInfoID);
                this.EnabilityAddressChange(lngBasicInfoID);
                this.EnabilityReturnFilingStatus(lngBasicInfoID);
                ControlSummaryBasicInfo(lngBasicInfoID);
                this.EnabilityGrpButtons(lngBasicInfoID);
            }
        }
        #endregion

        #region -- Key Press Events --

        /// <summary>
        /// Character 13 (Enter) is sent on as a Tab keystroke, so pressing Enter moves focus to the
        /// next control; the quarter and company handlers below do the same.
        /// </summary>
        private void cmbFinancialYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }
        private void cmbQuarter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }
        private void cmbCompany_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        #endregion

    }
}
