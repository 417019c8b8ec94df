/*
 * Sets up the regular TDS return form: its per-form state fields, resize wiring in the
 * constructor, and the Load handler that fills the financial year, quarter and company lists,
 * restores a saved bookmark, and shows or hides controls by form number (24Q, 26Q, 27Q, 27EQ) and
 * by whether the form was opened for deductee entry without a challan. Load calls BtnAdd_Click to
 * set the button states before it fills any list. Activated refreshes the untagged-deductee
 * summary whenever the deductee group is visible, and it turns off proportional resizing after the
 * first activation. Edit sends the request to a grid double-click handler, and Save hands off to
 * Insert_Update_Delete_Data.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using TDSMAN.Classes;
using Microsoft.VisualBasic.Compatibility.VB6;
using CrystalDecisions.Windows.Forms;
using TDSMAN.Properties;
using ZALVINOR.VB;
using System.Net.Mail;
using DGVControl;
using Newtonsoft.Json;
using static TDSMAN.Classes.TDSMAN;

namespace TDSMAN.FormTrn
{
    public partial class TrnRegularReturn : TDSMAN.FormGen.GenForm
    {
        #region Internal Declaration
        DataSet dsetGridClone = new DataSet(), dsetChallanGridClone = new DataSet(), dsetChallanDetailsGridClone = new DataSet();
        TDSMAN.Classes.DMLService dmlService = new TDSMAN.Classes.DMLService();
        TDSMAN.Classes.CommonService cmnService = new TDSMAN.Classes.CommonService();
        TDSMAN.Classes.DateService dtService = new TDSMAN.Classes.DateService();
        TDSMAN.Classes.TDSMAN TdsMan = new TDSMAN.Classes.TDSMAN();
        JVBCommon mainVB = new JVBCommon();
        string[,] strMatrix = null;
        string strBatFile = "";
        string strFVUFile = "";
        string strCSIDownloadFilePath = "";
        string strQuarter = "";
        int intAsstId = 0;
        string strCompanyName = "";
        string strCompanyTAN = "";
        string strConsolidatedStatementPath = "";
        string strTaxableAmount = "", strReportedTaxableAmt = "", strTotalTaxDeductedAmt = "", strPrevTaxDeductedAmt = "", strTaxDeductedHigherRate = "";
        bool blnShowHelp = true;
        bool blnShowPANHelp = true;
        bool blnChkChanged = true;
        bool blnSectionDisplay = true;
        bool blnSectionDDDisplay = true;
        bool blnRegularStatemnt = true;
        IDataReader drdShowDeducteePAN = null;
        bool blnShowBSRCodeHelp = true;
        bool blnShowBSRCodeHelpCaption = false;
        bool blnShowCertificateNoHelp = true;
        string newOutputFileName = "";
        ToolTip tllTip = new ToolTip();
        ToolTip tllTipContactNo = new ToolTip();
        ToolTip tllTipTaxIdNo = new ToolTip();
        ToolTip tllNonResident = new ToolTip();
        ToolTip tllHelpPermanentEstablishment = new ToolTip();
        ToolTip tllRemarks = new ToolTip();
        ToolTip tllDeducteeCode = new ToolTip();
        string strEmpDed = "";
        string strCertificateNoHelpHeader = "Certificate No. -- Amount consumed";
        string strFormNo = "";
        string strSectionNo = "";
        string strCSIFileDownloadFileMessage = "";
        int intBookmark = 0;
        string strChallanDepositDate = "";
        string strHelpLastLineText = "             -- Press F1 key to view all the deductee(s) --";
        string strModuleName = "";
        /// <summary>
        /// Set from the constructor argument. A value of 1 switches Load into the
        /// deductee-without-challan layout, and any other value keeps the standard layout.
        /// </summary>
        int OrphanEntry = 0;
        string strDeducteeForm27QEmailId = "";
        string strDeducteeForm27QContactNo = "";
        string strDeducteeForm27QAddress = "";
        string strDeducteeForm27QTaxId = "";
        bool blnShowF27Q = false;
        bool blnShowF26Q27Q1CrExcessAmount = true;
        bool bln194NCForm26Q27Q = true;
        bool bln194NFTForm26Q27Q = true;
        bool bln194NFForm26Q27Q = true;
        bool blnShowF27EQ = false;
        bool blnShowF27EQRemFG = false;
        string strNonResident = "";
        string strPermanentEstablishment = "";
        string strFVUZIPFile = "";
        /// <summary>
        /// Stays true until the first Activated event. While it is true, each Resize rescales the
        /// controls through _form_resize. After that, later resizes leave the layout as it is.
        /// </summary>
        bool blResize = true;
        bool blnNO_VALUE_26Q = false;
        private System.ComponentModel.IContainer components = null;
        #endregion
        /// <summary>
        /// Stores the orphan flag before the designer builds the controls. The resize helper is
        /// created after InitializeComponent, so the form it receives already has its controls. The
        /// Load and Resize handlers added here are the only users of that helper in this code.
        /// </summary>
        public TrnRegularReturn(int intOrphanEntry)
        {
            OrphanEntry = intOrphanEntry;
            InitializeComponent();
            _form_resize = new TDSMAN.Classes.ResizeForm(this);
            this.Load += new System.EventHandler(_Load);
            this.Resize += new System.EventHandler(_Resize);
        }
        private void _Load(object sender, System.EventArgs e)
        {
            // Records the starting size as the baseline that later _resize calls scale from.
            _form_resize._get_initial_size();
        }
        private void _Resize(object sender, System.EventArgs e)
        {
            if (blResize) _form_resize._resize();
        }
        /// <summary>
        /// Load steps run in order, and each early return or exception skips everything after it.
        /// Controls already changed keep their new state.
        /// </summary>
        private void TrnRegularReturn_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                // Fills the primary screen's working area, which leaves out the taskbar, so the
                // form starts full-screen whatever size the designer gave it.
                int Height = Screen.PrimaryScreen.WorkingArea.Height;
                int Width = Screen.PrimaryScreen.WorkingArea.Width;
                this.ClientSize = new System.Drawing.Size(Width, Height);
                GC.Collect();
                // The lock interval is in minutes and the timer takes milliseconds. For example, 5
                // gives 300000. The product must be positive and fit in an int, or the timer
                // rejects it and the catch below ends Load.
                tmrLoginRefresh.Interval = (int)TDSMAN.Classes.TDSMAN.T_pLockInterval * 60000;
                tmrLoginRefresh.Start();
                // Called here with 0. For 27Q and 27EQ it is called again below with the selected
                // financial year's item data, once that list has been filled.
                DesignCaptionVisibilityControls(0);
                if (TDSMAN.Classes.TDSMAN.T_pPackageFAYear < 27)
                {
                    lnkPost2526.Visible = false;
                }

                // J_StatusButton first runs with "View Mode". BtnAdd_Click below then runs it
                // again with "Add Mode", so the later call sets the final button state.
                lblMode.Text = "View Mode";
                cmnService.J_StatusButton(this, lblMode.Text);
                BtnExit.Text = "E&xit from " + strFormNo;
                BtnExit.Text = "E&xit from " + strFormNo;
                lblRegularStatementFiled.Text = "Has regular return filed for Form " + strFormNo + " earlier";
                lblPrevTokenNo.Text = "Token No. of previous regular return (" + strFormNo + ")";
                // Called directly, without a click, so Save and Cancel are disabled and Exit is
                // enabled before any list is loaded.
                BtnAdd_Click(BtnAdd, new System.EventArgs());
                lblSearchMode.Text = "Basic Information";
                tbcCompany.Enabled = false;
                // Lists visible assessment years that have FLAG_26_27_ONWARDS = 0, with the
                // highest ASST_ID first. If filling the list fails, Load returns, so the quarter
                // and company lists stay empty.
                strSQL = " SELECT ASST_ID,             FA_YEAR       FROM   MST_ASSESSMENT       WHERE  VISIBILITY_FLAG = 0       AND    FLAG_26_27_ONWARDS = 0       ORDER BY ASST_ID DESC";
                if (!dmlService.J_PopulateComboBox(strSQL, ref cmbFinancialYear, 1, J_ComboBoxSelectedIndex.YES)) return;
                // The quarters are a fixed list, Q1 to Q4, and do not come from the database.
                string[] strDescription = { "Q1", "Q2", "Q3", "Q4" };
                dmlService.J_PopulateComboBox(strDescription, ref cmbQuarter, 1);
                // Each company is shown as "NAME [TAN]". The bookmark restore below builds the
                // same text to select a company, so the two formats must stay the same.
                strSQL = " SELECT COMPANY_ID,             COMPANY_NAME + ' [' + TAN_NO + ']'      FROM   MST_COMPANY       WHERE  INACTIVE_FLAG = 0       ORDER BY COMPANY_NAME";
                if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCompany)) return;
                cmbCompany.Select();
                if (strFormNo == "27Q" || strFormNo == "27EQ")
                {
                    DesignCaptionVisibilityControls(System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)));
                }
                // Runs before the bookmark option is read below.
                TdsMan.GetSetup();
                if (TDSMAN.Classes.TDSMAN.T_pBookMarkOption)
                {
                    // Finds the bookmark row by form name and this machine's setup id. Both values
                    // are joined directly into the filter text.
                    strQuery = " FORM_NAME= '" + strFormNo + "' AND SETUPID = " + TDSMAN.Classes.TDSMAN.T_MACHINE_ID;
                    if (dmlService.J_IsRecordExist("MST_BOOKMARK_DETAIL", strQuery) == true)
                    {
                        // Returns the bookmarked ASST_ID and passes back the quarter, company name
                        // and TAN. The ID is then looked up to get the FA_YEAR text, because the
                        // year list is selected by its displayed text.
                        intAsstId = TdsMan.T_GetBookMarkDetail(T_TransactionMode.SHOW.ToString(), 0, "", strFormNo, 0, TDSMAN.Classes.TDSMAN.T_MACHINE_ID, out strQuarter, out strCompanyName, out strCompanyTAN);
                        strSQL = "SELECT FA_YEAR\r\n";
                        strSQL = strSQL + "                              FROM MST_ASSESSMENT\r\n";
                        strSQL = strSQL + "                              WHERE ASST_ID=" + intAsstId + "";
                        cmbFinancialYear.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                        cmbQuarter.Text = strQuarter;
                        cmbCompany.Text = strCompanyName + " [" + strCompanyTAN + "]";
                    }
                }
                // Deductee entry without a challan: hides the save, edit, search, sort and refresh
                // buttons and the summary groups, shows the deductee records group, and relabels
                // the step guide. BtnDelete becomes the tagging action.
                if (OrphanEntry == 1)
                {
                    lblTitle.Text = lblTitle.Text + " - Deductee entry without Challan";
                    lblTitle.BackColor = Color.Blue;
                    lblTitle.ForeColor = Color.White;
                    btnChallanDeducteeEntry.Text = "Enter Deductee Records";
                    BtnCancel.Enabled = false;
                    BtnCancel.BackColor = Color.LightGray;
                    BtnSave.Visible = false;
                    BtnSort.Visible = false;
                    BtnEdit.Visible = false;
                    BtnSearch.Visible = false;
                    BtnRefresh.Visible = false;
                    BtnCancel.Visible = false;
                    btnPredictDefaults.Visible = false;
                    grpControlSummary.Visible = false;
                    grpDeducteeRecords.Visible = true;
                    grpOrphanWarningMessage.Visible = true;
                    lblWarningMessageOrphan.Text = "Returns cannot be generated if there are Untagged Deductee records.";
                    // 24Q deals with employees, so the button text says "Employee". Every other
                    // form says "Deductee". The button is widened to 122 so the longer text fits.
                    if (strFormNo == "24Q") BtnDelete.Text = "Tag Employee(s)";
                    else BtnDelete.Text = "Tag Deductee(s)";

                    BtnDelete.Width = 122;
                    grpLastProvisionalReceiptNo.Visible = false;
                    grpAddressChange.Visible = false;
                    grpReturnFilingStatus.Visible = false;
                    lblSelectReturn.Visible = true;
                    lblEnterChallan.Visible = true;
                    lblEnterDeductee.Visible = true;
                    lblEnterChallan.Text = "Enter Deductee";
                    lblEnterDeductee.Text = "Tag Deductee";
                    lblGenerateReturns.Visible = false;
                    lblArrow1.Visible = true;
                    lblArrow2.Visible = true;
                    // Arrow 2 loses its image and shows the text "OR" at x=470. This marks
                    // entering and tagging deductees as two choices instead of steps in a
                    // sequence.
                    lblArrow2.Width = 40;
                    lblArrow2.Location = new System.Drawing.Point(470, lblArrow2.Location.Y);
                    lblArrow2.Text = "OR";
                    lblArrow2.Image = null;
                    lblArrow3.Visible = false;
                }
                // Each form has its own setting that controls whether a reference number box is
                // shown. For 24Q it is the employee reference box, limited to 9 characters. For
                // 26Q, 27Q and 27EQ it is the reference number box, limited to 10 characters.
                if (strFormNo == "24Q")
                {
                    if (TDSMAN.Classes.TDSMAN.T_ShareReferenceNoF24Q)
                    {
                        lblEmpRefNo.Visible = true;
                        txtEmpRefNo.Visible = true;
                        txtEmpRefNo.MaxLength = 9;
                    }
                    else
                    {
                        lblEmpRefNo.Visible = false;
                        txtEmpRefNo.Visible = false;
                    }
                }
                else
                {
                    lblEmpRefNo.Visible = false;
                    txtEmpRefNo.Visible = false;
                    // The deductee code list is shown only when auto-populate of the deductee code
                    // is turned off. When that setting is on, the list is hidden.
                    if (TDSMAN.Classes.TDSMAN.T_ENABLE_AUTO_POPULATE_DEDUCTEE_CODE == false)
                    {
                        lblCode.Visible = true;
                        cmbDeducteeCode.Visible = true;
                    }
                    else
                    {
                        lblCode.Visible = false;
                        cmbDeducteeCode.Visible = false;
                    }
                    if (strFormNo == "26Q")
                    {
                        if (TDSMAN.Classes.TDSMAN.T_ShareReferenceNoF26Q)
                        {
                            lblReferenceNo.Visible = true;
                            txtRefernceNo.Visible = true;
                            txtRefernceNo.MaxLength = 10;
                        }
                        else
                        {

                            lblEmpRefNo.Visible = false;
                            txtEmpRefNo.Visible = false;
                        }
                    }
                    if (strFormNo == "27Q")
                    {
                        if (TDSMAN.Classes.TDSMAN.T_ShareReferenceNoF27Q)
                        {
                            lblReferenceNo.Visible = true;
                            txtRefernceNo.Visible = true;
                            txtRefernceNo.MaxLength = 10;
                        }
                        else
                        {

                            lblEmpRefNo.Visible = false;
                            txtEmpRefNo.Visible = false;
                        }
                    }
                    if (strFormNo == "27EQ")
                    {
                        if (TDSMAN.Classes.TDSMAN.T_ShareReferenceNoF27EQ)
                        {
                            lblReferenceNo.Visible = true;
                            txtRefernceNo.Visible = true;
                            txtRefernceNo.MaxLength = 10;
                        }
                        else
                        {

                            lblEmpRefNo.Visible = false;
                            txtEmpRefNo.Visible = false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception shows its message and ends Load at the step where it happened.
                cmnService.J_UserMessage(e.Message);
            }
        }
        /// <summary>
        /// Each time the form is activated while the deductee records group is visible, the
        /// untagged-deductee summary is reloaded for the current basic info ID. Orphan mode makes
        /// that group visible in Load.
        /// </summary>
        private void TrnRegularReturn_Activated(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (grpDeducteeRecords.Visible == true)
            {
                ControlSummaryBasicInfoOrphan(lngBasicInfoID);
            }
            // From the first activation on, Resize no longer rescales the controls.
            blResize = false;
        }
        /// <summary>
        /// Sets the button states for "Add Mode" and then puts the label back to "View Mode". The
        /// buttons end up in add state while the label still reads View Mode. Save and Cancel are
        /// then disabled and greyed whatever J_StatusButton set.
        /// </summary>
        private void BtnAdd_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                lblMode.Text = "Add Mode";
                cmnService.J_StatusButton(this, lblMode.Text);
                lblMode.Text = "View Mode";
                lblSearchMode.Text = "General Mode";
                lblMode.ForeColor = Color.Yellow;
                BtnSave.Enabled = false;
                BtnSave.BackColor = Color.LightGray;
                BtnCancel.Enabled = false;
                BtnCancel.BackColor = Color.LightGray;
                BtnExit.Enabled = true;
                BtnExit.BackColor = Color.Lavender;
                // Cleared so that no earlier check-field text carries into the new entry.
                strCheckFields = "";
                cmbFinancialYear.Select();
            }
            catch (Exception e)
            {
                cmnService.J_UserMessage(e.Message);
            }
        }
        /// <summary>
        /// Edit acts through the double-click handler of the grid that matches the current search
        /// mode. In any mode other than Challan Details or Deductee Details it does nothing.
        /// </summary>
        private void BtnEdit_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (lblSearchMode.Text == "Challan Details")
            {
                dgcViewChallan_DoubleClick(eventSender, eventArgs);
            }
            else if (lblSearchMode.Text == "Deductee Details")
            {
                dgcViewDeductee_DoubleClick(eventSender, eventArgs);
            }
        }
        private void BtnSave_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // All inserting, updating and deleting happens in Insert_Update_Delete_Data. Save
            // itself only adds a forced garbage collection afterwards.
            Insert_Update_Delete_Data();
            GC.Collect();
        }
    }
}
