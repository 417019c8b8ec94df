/*
 * Runs the Form 27Q (Foreign) return screen. On load it fills the financial-year, quarter and
 * company pickers, and each time cmbMain_SelectedIndexChanged runs it looks up a basic-info id for
 * that trio, loads the company details and opens the tab control. The text of lblSearchMode
 * ("Basic Information", "Challan Details" or "Deductee Details") is the shared state that decides
 * what the toolbar buttons do: BtnSort starts a new entry, BtnEdit opens the selected grid row,
 * and BtnCancel either generates returns or goes back to basic information. lngBasicInfoID and
 * lngChallanID carry the current return and challan between handlers, so the year, quarter and
 * company must be chosen before any challan or deductee work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Compression;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using VB = Microsoft.VisualBasic;
using System.Threading;
using System.Management;
using CrystalDecisions.CrystalReports.Engine;

using ADODB;
using TDSMAN.Classes;
using TDSMAN.FormRpt;
using ZALVINOR.VB;
namespace TDSMAN.FormTrn
{
    public partial class TrnForm27Q : TDSMAN.FormGen.GenForm
    {
        /// <summary>
        /// Database helper used to fill the combo boxes and to read the highest deductee serial
        /// number. BtnExit_Click disposes it before the form closes.
        /// </summary>
        DMLService dmlService = new DMLService();
        CommonService cmnService = new CommonService();
        DateService dtService = new DateService();
        /// <summary>
        /// Source of the basic-info id for the chosen year, quarter and company, and of the next
        /// challan serial number.
        /// </summary>
        TDSMAN.Classes.TDSMAN TdsMan = new TDSMAN.Classes.TDSMAN();
        System.Data.DataSet dsetGridClone = new System.Data.DataSet();
        System.Data.DataSet dsetChallanGridClone = new System.Data.DataSet();
        System.Data.DataSet dsetChallanDetailsGridClone = new System.Data.DataSet();
        RptDialog rptDialog = new RptDialog();
        private JVBCommon mainVB = new JVBCommon();

        private long lngSearchId;
        private string strSQL;
        private string strQuery;
        private string strOrderBy;
        private string strCheckFields;
        private string strTempMode;
        private string strSQLGridViewTabPages;
        /// <summary>
        /// Id of the return row for the chosen year, quarter, company and form.
        /// cmbMain_SelectedIndexChanged sets it, and the NIL, address-change, filing-status,
        /// summary, button-state and challan-serial calls all read it.
        /// </summary>
        private long lngBasicInfoID;
        /// <summary>
        /// Challan whose deductees are being entered. BtnSort_Click uses it to find the next
        /// deductee serial number within that challan only.
        /// </summary>
        private long lngChallanID;
        private long lngDeducteeDetailID;
        private long lngDeducteeID;

        private string[,] strMatrix = null;

        bool blnShowHelp = true;
        bool blnShowPANHelp = true;

        private string strSQLShowHelpDeductee;
        private string strSQLShowHelpPAN;

        private System.Data.IDataReader drdShowDeducteePAN = null;

        bool blnChkChanged = true;
        bool blnSectionDisplay = true;

        string strBatFile = "";
        string strFVUFile = "";
        /// <summary>
        /// Form code passed to the basic-info lookup in cmbMain_SelectedIndexChanged and shown on
        /// the exit button caption.
        /// </summary>
        string strFormNo = "27Q";
        string strCSIDownloadFilePath = "";
        string strConsolidatedStatementPath = "";
        string newOutputFileName = "";
        private System.Windows.Forms.ToolTip tllTip = new System.Windows.Forms.ToolTip();
        private string strStateCode;
        private string strRPStateCode;
        private string strDStateCode;
        private string strMinistryCode;
        string[,] strArray;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tbcCompany;
        private System.Windows.Forms.TabPage tbpBasicInformation;
        private System.Windows.Forms.TabPage tbpChallanDetails;
        private System.Windows.Forms.TabPage tbpDeducteeDetails;
        private System.Windows.Forms.TabPage tbpGenerateTDSReturn;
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
        private System.Windows.Forms.Label label14;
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
        private System.Windows.Forms.Label lblSrlNo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.MaskedTextBox mskDateOfPayment;
        private System.Windows.Forms.Label lblBSRCode;
        private System.Windows.Forms.TextBox txtBSRCode;
        private System.Windows.Forms.TextBox txtChallanNo;
        private System.Windows.Forms.TextBox txtTransferVoucherNo;
        private System.Windows.Forms.Label lblTrVchNo;
        private System.Windows.Forms.TextBox txtChequeNo;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox txtTDS;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox txtSurcharge;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox txtInterests;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox txtEducationCess;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox txtOthersAllocated;
        private System.Windows.Forms.Label lblOthersAllocated;
        private System.Windows.Forms.TextBox txtInterestAllocated;
        private System.Windows.Forms.Label lblInterestAllocated;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox txtOthers;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label lblRemarks;
        private DGControl.DGControl dgcViewChallan;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.ComboBox cmbSection;
        private System.Windows.Forms.GroupBox grpMain;
        private System.Windows.Forms.ComboBox cmbQuarter;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbFinancialYear;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbCompany;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtDeductorType;
        private System.Windows.Forms.Panel pnlDeducteeEntry;
        private System.Windows.Forms.TextBox txtDeducteeTaxDeposited;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox txtDeducteeCess;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox txtDeducteeSurcharge;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox txtDeducteeIncometax;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox txtDeducteeRate;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox txtDeducteeAmountOfPayment;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox txtDeducteePAN;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TextBox txtDeducteeName;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.MaskedTextBox mskDeducteeDate;
        private System.Windows.Forms.Panel pnlChallanDetails;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label lblViewChallanDetailsChallanNo;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Panel panel1;
        private DGControl.DGControl dgcViewDeductee;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.GroupBox grpRemarks;
        private System.Windows.Forms.RadioButton rbnNormal;
        private System.Windows.Forms.RadioButton rbnNoDeduction;
        private System.Windows.Forms.RadioButton rbnLowerNoDeduction;
        private System.Windows.Forms.ComboBox cmbDeducteeCode;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Button btnErrorViewClose;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox txtOldDeducteeTaxDeposited;
        private System.Windows.Forms.GroupBox grpViewErrors;
        private System.Windows.Forms.WebBrowser wbrDisplayErrors;
        private System.Windows.Forms.TextBox txtOldDeducteeCess;
        private System.Windows.Forms.TextBox txtOldDeducteeSurcharge;
        private System.Windows.Forms.TextBox txtOldDeducteeIncometax;
        private System.Windows.Forms.TextBox txtOldDeducteeTotal;
        private System.Windows.Forms.GroupBox grpNILReturn;
        private System.Windows.Forms.CheckBox chkNILReturn;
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
        public System.Windows.Forms.GroupBox grpSearchDeductee;
        private System.Windows.Forms.Label label114;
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
        private System.Windows.Forms.ListBox lstDeducteeHelp;
        private System.Windows.Forms.ListBox lstPANHelp;
        private System.Windows.Forms.TextBox txtOldDeducteeName;
        private System.Windows.Forms.LinkLabel lnkViewCompanyDetails;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.CheckBox chkBookEntry;
        private System.Windows.Forms.Button btnChallanDeducteeEntry;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.GroupBox grpControlSummary;
        private System.Windows.Forms.Label lblLabel2;
        private System.Windows.Forms.Label lblLabel1;
        private System.Windows.Forms.Label lblLabel4;
        private System.Windows.Forms.Label lblLabel3;
        private System.Windows.Forms.Panel pnlLine;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblMessageLabel;
        private System.Windows.Forms.Label lblMsgDisplay;
        private System.Windows.Forms.Label lblSectionDisplay;
        private System.Windows.Forms.Label txtViewChallanDetailsSrlNo;
        private System.Windows.Forms.Label txtViewChallanDetailsChallanNo;
        private System.Windows.Forms.Label mskViewChallanDetailsDate;
        private System.Windows.Forms.Label txtViewChallanDetailsSection;
        private System.Windows.Forms.Label txtChallanSrlNo;
        private System.Windows.Forms.Label txtTotalTax;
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
        private System.Windows.Forms.GroupBox grpGenerateReturns;
        private System.Windows.Forms.Label lblGenerateTDSMessage;
        private System.Windows.Forms.TextBox txtAssessmentYear;
        private System.Windows.Forms.SaveFileDialog dlgOpenOutputFile;
        private System.Windows.Forms.TextBox txtTextFilePath;
        private System.Windows.Forms.TextBox txtFVUPath;
        private System.Windows.Forms.MaskedTextBox mskViewCSIFileDownloadTo;
        private System.Windows.Forms.MaskedTextBox mskViewCSIFileDownloadFrom;
        private System.Windows.Forms.GroupBox grpReturnFilingStatus;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label txtReceiptNo;
        private System.Windows.Forms.Label txtDateofFiling;
        private System.Windows.Forms.Label txtTokenNo;
        private System.Windows.Forms.Button btnOpenOutputFolder;
        private System.Windows.Forms.Label lblHeadingGenerateMessage;
        private System.Windows.Forms.GroupBox grpInsertCompanyInfo;
        private System.Windows.Forms.TextBox txtDeductorTypeStateID;
        private System.Windows.Forms.TextBox txtDeductorTypeID;
        private System.Windows.Forms.TextBox txtMinistryId;
        private System.Windows.Forms.GroupBox grpLastGenerationStatus;
        private System.Windows.Forms.Button btnViewStatus;
        private System.Windows.Forms.Label lblLastGenerationStatus;
        private System.Windows.Forms.Button btnPrintErrorReport;
        private System.Windows.Forms.Button btnQuitGenerateReturns;
        private System.Windows.Forms.RadioButton rbnHigherRate;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.GroupBox grpStep1;
        private System.Windows.Forms.Button btnGenerateTextFile;
        private System.Windows.Forms.TextBox txtInputFileName;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnPrint27A;
        private System.Windows.Forms.Button btnValidateTextFile;
        private System.Windows.Forms.Button btnOutputFolderChange;
        private System.Windows.Forms.TextBox txtOutputFolder;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox chkCSIFileDownload;
        private System.Windows.Forms.Timer tmrShowValidationStatus;
        private System.Windows.Forms.Label lblGenerateTDSMessage1;
        private System.Windows.Forms.ComboBox cmbGrossingUpIndicator;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.CheckBox chkCashBookEntry;
        private System.Windows.Forms.Label lblDeductedDateFormat;
        private System.Windows.Forms.MaskedTextBox mskDeductedDate;
        private System.Windows.Forms.Label lblDeductedDate;

        /// <summary>
        /// Builds the designer controls only. All data loading waits for the Load handler.
        /// </summary>
        public TrnForm27Q()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Load handler. It resets the toolbar, switches the screen to Basic Information mode, and
        /// fills the three pickers that cmbMain_SelectedIndexChanged needs before any return can be
        /// opened.
        /// </summary>
        private void TrnForm26Q_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Button states are set for View Mode first. The exit caption and title are then
                // labelled with the form code.
                lblMode.Text = "View Mode";
                cmnService.J_StatusButton(this, lblMode.Text);
                BtnExit.Text = "E&xit from " + strFormNo;
                lblTitle.Text = "Form 27Q (Foreign)";
                // BtnAdd_Click sets lblSearchMode to "General Mode". The next line must therefore
                // run after it to leave the screen in Basic Information mode.
                BtnAdd_Click(sender, e);

                lblSearchMode.Text = "Basic Information";
                // The tabs stay disabled until cmbMain_SelectedIndexChanged finds and loads a
                // return for a valid year, quarter and company.
                tbcCompany.Enabled = false;

                // Lists only the assessment years whose VISIBILITY_FLAG is 0, highest ASST_ID
                // first. The selected row's item data is later read with GetItemData as the year
                // id.
                strSQL = " SELECT ASST_ID,\r"
                            + "             FA_YEAR \r"
                            + "       FROM   MST_ASSESSMENT \r"
                            + "       WHERE  VISIBILITY_FLAG = 0 \r"
                            + "       ORDER BY ASST_ID DESC";
                // If the year list cannot be filled, loading stops here, and the quarter and
                // company pickers stay empty.
                if (!dmlService.J_PopulateComboBox(strSQL, ref cmbFinancialYear, 1, J_ComboBoxSelectedIndex.YES))
                    return;
                // Fixed quarter codes. BtnCancel_Click compares cmbQuarter.Text against these
                // exact strings for its edition limits.
                string[] strArrayQuarter = { "Q1", "Q2", "Q3", "Q4" };
                dmlService.J_PopulateComboBox(strArrayQuarter, ref cmbQuarter, 1);

                strSQL = " SELECT COMPANY_ID,\r"
                            + "             COMPANY_NAME \r"
                            + "       FROM   MST_COMPANY \r"
                            + "       ORDER BY COMPANY_NAME";
                // Company list ordered by name. Its item data is the company id read in
                // cmbMain_SelectedIndexChanged, where index 0 counts as no company chosen.
                if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCompany))
                    return;

                // Focus starts on the company picker.
                cmbCompany.Select();
            }
            catch (Exception ex)
            {
                // Any error during loading is shown as a message, and the form stays open with
                // whatever was filled so far.
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Puts the toolbar into its starting state. Save and Cancel are greyed out, only Exit
        /// stays active, and focus moves to the financial-year picker.
        /// </summary>
        private void BtnAdd_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // J_StatusButton is given "Add Mode" to set the button states, and the label is
                // then switched to "View Mode". The buttons keep the Add Mode layout while the
                // label reads View Mode.
                lblMode.Text = "Add Mode";
                cmnService.J_StatusButton(this, lblMode.Text);

                lblMode.Text = "View Mode";
                lblSearchMode.Text = "General Mode";
                lblMode.ForeColor = Color.Yellow;

                BtnSave.Enabled = false; BtnSave.BackColor = Color.LightGray;

                BtnCancel.Enabled = false; BtnCancel.BackColor = Color.LightGray;

                BtnExit.Enabled = true; BtnExit.BackColor = Color.Lavender;

                // Clears the list of fields used for checks, so no earlier check carries over into
                // the fresh state.
                strCheckFields = "";

                cmbFinancialYear.Select();
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Has no editor of its own. It reuses the grid double-click handlers, so editing always
        /// acts on the row selected in the challan or deductee grid. In any other mode it does
        /// nothing.
        /// </summary>
        private void BtnEdit_Click(System.Object sender, System.EventArgs e)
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

        private void BtnSave_Click(System.Object sender, System.EventArgs e)
        {
            // Saving in every mode goes through Insert_Update_Delete_Data.
            Insert_Update_Delete_Data();
        }

        /// <summary>
        /// Does two jobs depending on lblSearchMode. On the Basic Information screen the button
        /// reads "Generate Returns" (set in cmbMain_SelectedIndexChanged) and starts generation. In
        /// the other modes it leaves challan or deductee work and returns to basic information.
        /// </summary>
        private void BtnCancel_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (lblSearchMode.Text == "Basic Information")
                {
                    // Edition limits checked before generating. A BETA build refuses Q4, and an
                    // ADVANCE build accepts only Q1. For example, an ADVANCE build with Q3 shows
                    // the message and returns without generating.
                    if (TDSMAN.Classes.TDSMAN.T_pVersionType == (int)EXE_VERSION_TYPE.BETA)
                    {
                        if (cmbQuarter.Text == "Q4")
                        {
                            cmnService.J_UserMessage(TDSMAN.Classes.TDSMAN.T_pVersionTypeMessage);
                            return;
                        }
                    }
                    else if (TDSMAN.Classes.TDSMAN.T_pVersionType == (int)EXE_VERSION_TYPE.ADVANCE)
                    {
                        if (cmbQuarter.Text != "Q1")
                        {
                            cmnService.J_UserMessage("Only 1st Quarter can be generated in this version");
                            return;
                        }
                    }

                    // The return stops the generate path from falling into the reset steps below.
                    btnGenerateReturns_Click(sender, e);
                    return;

                }

                lblMode.Text = "View Mode";
                lblMode.ForeColor = Color.Yellow;

                // Switches back to basic information by adding that tab again, removing the
                // challan tab and selecting the basic tab.
                lblSearchMode.Text = "Basic Information";
                tbcCompany.TabPages.Add(tbpBasicInformation);
                tbcCompany.TabPages.Remove(tbpChallanDetails);
                tbcCompany.SelectTab(tbpBasicInformation);

                // Rerunning the picker handler reloads the basic details and recomputes
                // lngBasicInfoID and the NIL, address, filing-status and summary states. Changes
                // made during challan or deductee entry then show up on the basic screen.
                cmbMain_SelectedIndexChanged(sender, e);

                // Back on the basic screen, the record buttons are greyed out, and the entry
                // button gets its default caption again.
                BtnSave.Enabled = false; BtnSave.BackColor = Color.LightGray;
                btnChallanDeducteeEntry.Text = "Challan && Deductee Entry";
                BtnEdit.Enabled = false; BtnEdit.BackColor = Color.LightGray;
                BtnDelete.Enabled = false; BtnDelete.BackColor = Color.LightGray;
                BtnSearch.Enabled = false; BtnSearch.BackColor = Color.LightGray;
                BtnSort.Enabled = false; BtnSort.BackColor = Color.LightGray;
                BtnRefresh.Enabled = false; BtnRefresh.BackColor = Color.LightGray;

                // Hides both search panels and the message label left over from challan or
                // deductee work.
                grpSearch.Visible = false;
                grpSearchDeductee.Visible = false;
                lblMsgDisplay.Visible = false;

                // Unlocks the year, quarter and company pickers so a different return can be
                // chosen.
                grpMain.Enabled = true;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Starts a new entry in the challan and deductee modes. In Basic Information mode it
        /// unlocks the header groups for changes.
        /// </summary>
        private void BtnSort_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (lblSearchMode.Text == "Challan Details")
                {
                    // When coming from Edit Mode, the entry, Edit and Delete buttons are turned
                    // back on before the switch to Add Mode.
                    if (lblMode.Text == "Edit Mode")
                    {
                        btnChallanDeducteeEntry.Enabled = true; btnChallanDeducteeEntry.BackColor = Color.Lavender;
                        BtnEdit.Enabled = true; BtnEdit.BackColor = Color.Lavender;
                        BtnDelete.Enabled = true; BtnDelete.BackColor = Color.Lavender;
                    }
                    lblMode.Text = "Add Mode";
                    lblMode.ForeColor = Color.GreenYellow;

                    ClearControls();

                    // A new challan hides the allocated-interest and allocated-others fields and
                    // moves Remarks up to fill the gap they leave.
                    lblInterestAllocated.Visible = false;
                    txtInterestAllocated.Visible = false;
                    lblOthersAllocated.Visible = false;
                    txtOthersAllocated.Visible = false;
                    lblRemarks.Location = new Point(14, 334);
                    txtRemarks.Location = new Point(74, 331);

                    BackgroundColorChangeChallan(lblMode.Text);

                    // The next challan serial number comes from TdsMan for the current
                    // lngBasicInfoID. cmbMain_SelectedIndexChanged must therefore already have set
                    // that id.
                    txtChallanSrlNo.Text = Convert.ToString(TdsMan.T_ReturnSrlNo(lngBasicInfoID, T_SRL_NO.CHALLAN));

                    cmbSection.Select();

                    BtnSearch.Enabled = true; BtnSearch.BackColor = Color.Lavender;
                    BtnRefresh.Enabled = true; BtnRefresh.BackColor = Color.Lavender;
                }
                else if (lblSearchMode.Text == "Deductee Details")
                {
                    if (lblMode.Text == "Edit Mode")
                    {
                        btnChallanDeducteeEntry.Enabled = true; btnChallanDeducteeEntry.BackColor = Color.Lavender;
                        BtnEdit.Enabled = true; BtnEdit.BackColor = Color.Lavender;
                        BtnDelete.Enabled = true; BtnDelete.BackColor = Color.Lavender;
                    }
                    lblMode.Text = "Add Mode";
                    lblMode.ForeColor = Color.GreenYellow;

                    ClearControls();
                    BackgroundColorChangeDeductee(lblMode.Text);
                    // The next deductee serial is the highest SL_NO among this challan's deductee
                    // rows plus one. For example, with rows numbered 1 to 4 under lngChallanID it
                    // shows 5. Numbering restarts for each challan because the lookup is filtered
                    // by CHALLAN_ID.
                    txtDeducteeSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", "CHALLAN_ID = " + lngChallanID + "") + 1);

                    BtnSearch.Enabled = true; BtnSearch.BackColor = Color.Lavender;
                    BtnRefresh.Enabled = true; BtnRefresh.BackColor = Color.Lavender;

                    // The deducted-date field and its labels are hidden for a new deductee.
                    lblDeductedDate.Visible = false;
                    mskDeductedDate.Visible = false;
                    lblDeductedDateFormat.Visible = false;

                    txtDeducteeName.Select();
                }
                else if (lblSearchMode.Text == "Basic Information")
                {
                    // Unlocks the pickers and the NIL and address-change groups. Challan and
                    // deductee entry is offered only when the return is not marked NIL.
                    grpMain.Enabled = true;
                    grpNILReturn.Enabled = true;
                    grpAddressChange.Enabled = true;
                    if (!chkNILReturn.Checked)
                    {
                        btnChallanDeducteeEntry.Enabled = true; btnChallanDeducteeEntry.BackColor = Color.Lavender;
                    }
                    BtnCancel.Enabled = true; BtnCancel.BackColor = Color.Lavender;

                    // Hides the generation panels and greys out this button, so it cannot be
                    // pressed again until it is re-enabled elsewhere.
                    grpGenerateReturns.Visible = false;
                    grpLastGenerationStatus.Visible = false;
                    BtnSort.Enabled = false; BtnSort.BackColor = Color.LightGray;

                    // Re-applies the NIL-return rules for the current return after the groups
                    // above are unlocked.
                    EnabilityNILReturn(lngBasicInfoID);
                }

            }

            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Disposes the database helper before closing, so no handler can use it after exit.
        /// </summary>
        private void BtnExit_Click(System.Object sender, System.EventArgs e)
        {
            dmlService.Dispose();
            this.Close();
            this.Dispose();
        }

        #region BasicInfoComboBoxClicks

        /// <summary>
        /// Shared handler for the year, quarter and company pickers, also called by
        /// BtnCancel_Click. If any of the three is unset, it clears and hides the working area.
        /// With all three set, it loads that return and refreshes every dependent panel.
        /// </summary>
        private void cmbMain_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // SelectedIndex -1 means no financial year is picked.
            if (cmbFinancialYear.SelectedIndex < 0)
            {
                ClearControls();
                tbcCompany.Visible = false;
                ControlSummaryVisible(false, false, false, false, false, false, false);
                ReturnFilingStatusVisible(false, false, false, false, false, false);
                BtnCancel.Visible = false;
                btnChallanDeducteeEntry.Visible = false;
                return;
            }
            else if (cmbCompany.SelectedIndex <= 0)
            {
                ClearControls();
                tbcCompany.Visible = false;
                ControlSummaryVisible(false, false, false, false, false, false, false);
                ReturnFilingStatusVisible(false, false, false, false, false, false);
                BtnCancel.Visible = false;
                btnChallanDeducteeEntry.Visible = false;
                return;
            }
            else if (cmbQuarter.Text == "")
            {
                ClearControls();
                tbcCompany.Visible = false;
                ControlSummaryVisible(false, false, false, false, false, false, false);
                ReturnFilingStatusVisible(false, false, false, false, false, false);
                BtnCancel.Visible = false;
                btnChallanDeducteeEntry.Visible = false;
                return;
            }
            else
            {
                // Controls are cleared before the lookup, so values from the previous return never
                // stay on screen.
                ClearControls();
                // The return id comes from the year and company item data, the quarter text and
                // strFormNo. For example, year id 5, "Q2", company id 12 and "27Q" together select
                // one return row.
                lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), strFormNo);
                // If the basic details fail to load, the handler returns here. Tab visibility is
                // left as it was, and none of the state refresh calls below run.
                if (LoadBasicDetails(Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), lngBasicInfoID))
                {
                    tbcCompany.Enabled = true;
                    tbcCompany.Visible = true;

                    BtnCancel.Visible = true;
                    // The Cancel button is relabelled "Generate Returns", which matches the Basic
                    // Information branch in BtnCancel_Click.
                    BtnCancel.Text = "Generate Returns";
                    btnChallanDeducteeEntry.Visible = true;
                }
                else
                {
                    return;
                }

                // These refresh calls all read lngBasicInfoID set above, so they run only after a
                // successful load.
                EnabilityNILReturn(lngBasicInfoID);
                EnabilityAddressChange(lngBasicInfoID);
                EnabilityReturnFilingStatus(lngBasicInfoID);
                ControlSummaryBasicInfo(lngBasicInfoID);
                EnabilityGrpButtons(lngBasicInfoID);
            }

        }

        /// <summary>
        /// Enter (character 13) is turned into a Tab, so Enter moves focus from the financial-year
        /// picker to the next control.
        /// </summary>
        private void cmbFinancialYear_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Same Enter-to-Tab handling for the quarter picker.
        /// </summary>
        private void cmbQuarter_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        /// <summary>
        /// Same Enter-to-Tab handling for the company picker.
        /// </summary>
        private void cmbCompany_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (System.Convert.ToInt64(e.KeyChar) == 13)
                SendKeys.Send("{tab}");
        }

        #endregion

    }
}
