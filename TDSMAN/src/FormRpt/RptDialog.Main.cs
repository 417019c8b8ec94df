using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TDSMAN.Classes;
using ZALVINOR.VB;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;

namespace TDSMAN.FormRpt
{
    /// <summary>
    /// The report dialog's constructors, set-up per report kind and the Print dispatcher: they are
    /// not in this source, so they are written from what ValidateFields, LOADgrdvDescription and
    /// the report methods read.
    /// </summary>
    public partial class RptDialog : Form
    {
        private J_Reports enmReport;
        private bool blnMenuReport;
        private bool blnSetup;
        private DateService dtService = new DateService();
        private JVBCommon mainVB = new JVBCommon();
        private ResizeForm _form_resize;

        private bool blPartPrinting;
        private bool blnDeleteTempGridRecord;
        private bool blnExitGrid;
        private bool blnSelectDeselect = true;
        private bool blnTextGrid;
        private int intCount;
        private int intPartPrinting;
        // The name column, the first searchable column of the deductee and employee grids.
        private int intSearchColumn = 1;
        private int intTotalRowCount;
        private long lngBasicInfoID;
        private string strFormNoSelected = "";
        private string strQueryStringGroup = "";
        private string strSelectedGridItemsWithSearch = "";
        private string strSelectedLabel = "";
        private string FinancialYear = "";
        private string FormNo = "";
        private string Quarter = "";

        private J_SearchType enmSearchType
        {
            get { return rbnEmbddSearch.Checked ? J_SearchType.Embedded : J_SearchType.Incremental; }
        }

        /// <summary>Used by the screens that only call the dialog's RDLC preview helpers.</summary>
        public RptDialog()
        {
            InitializeComponent();
            _form_resize = new ResizeForm(this);
        }

        /// <summary>Opens the dialog for one report of the Reports menu.</summary>
        public RptDialog(J_Reports enmReport) : this()
        {
            this.enmReport = enmReport;
            blnMenuReport = true;
            J_Var.J_pReportEnumIndex = (int)enmReport;
        }

        private void RptDialog_Activated(object sender, EventArgs e)
        {
            // The handlers read the report kind from J_Var, which another report dialog may have
            // changed meanwhile.
            if (blnMenuReport) J_Var.J_pReportEnumIndex = (int)enmReport;
        }

        private void RptDialog_Load(object sender, EventArgs e)
        {
            try
            {
                blnSetup = true;
                J_SetupControls();
                blnSetup = false;
                // The dialog is fitted into the main window's child area; the lists at its foot
                // are anchored, so they shrink and their rows and the buttons stay in reach.
                MdiClient mdiClient = MdiParent == null ? null : MdiParent.Controls.OfType<MdiClient>().FirstOrDefault();
                if (mdiClient != null && Bottom > mdiClient.ClientSize.Height)
                {
                    Height = Math.Min(Height, mdiClient.ClientSize.Height);
                    Top = mdiClient.ClientSize.Height - Height;
                }
                _form_resize._get_initial_size();
            }
            catch (Exception ex)
            {
                blnSetup = false;
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Shows the selections each report reads, in the order ValidateFields checks them, and
        /// fills the lists.
        /// </summary>
        private void J_SetupControls()
        {
            grpCheckedListBox1.Visible = false;
            clbListBox2.Visible = false;
            lblFromDate.Visible = lblToDate.Visible = mskFromDate.Visible = mskToDate.Visible = false;
            chkBox1.Visible = chkBox2.Visible = chkBox3.Visible = false;
            grpSort.Visible = grpSort1.Visible = grpSort2.Visible = false;
            lblComparisonBoxTitle1.Visible = false;
            cmbComparisonCombo1.Visible = cmbComparisonCombo2.Visible = cmbComparisonCombo3.Visible = false;
            txtComparisonTextBox1.Visible = txtComparisonTextBox2.Visible = txtComparisonTextBox3.Visible = false;
            lblTextBox1.Visible = lblTextBox2.Visible = txtTextBox1.Visible = txtTextBox2.Visible = false;
            grpPrint.Visible = false;
            plnDetails.Visible = false;
            // The challan reports take the form number from between the brackets of each item.
            string[] strForms = new[] { "Form 24Q (24Q)", "Form 26Q (26Q)", "Form 27Q (27Q)", "Form 27EQ (27EQ)" };
            string[] strQuarters = new[] { "Q1", "Q2", "Q3", "Q4" };

            switch (enmReport)
            {
                case J_Reports.CertForm16A26Q:
                case J_Reports.CertForm16A27Q:
                case J_Reports.CertForm27D27EQ:
                    J_SetCombos("Financial Year", "Quarter", "Company");
                    J_ShowCertificateControls();
                    break;
                case J_Reports.CertForm1624Q:
                case J_Reports.CertForm1624QPartB:
                    J_SetCombos("Financial Year", "Company");
                    J_ShowCertificateControls();
                    grpSort2.Visible = true;
                    rbnSort2_1.Checked = true;
                    chkBox1.Visible = chkBox2.Visible = enmReport == J_Reports.CertForm1624QPartB;
                    break;
                case J_Reports.ChallanReport:
                case J_Reports.ChallanWiseQueryReport:
                    J_SetCombos("Company", "Financial Year", "Challan Type");
                    J_ShowFormsAndQuarters(strForms, strQuarters);
                    J_ShowSort("Date", "Form No.", "Quarter", "Section");
                    // The challan query report filters by BSR code (filled with the section
                    // list) and by total amount.
                    if (enmReport == J_Reports.ChallanWiseQueryReport) J_ShowComparisons("BSR Code / Amount", 2);
                    break;
                case J_Reports.FileGenerationLog:
                    // The log's grid lists the companies with a return in the ticked forms and
                    // quarters; the first list only has to hold a choice.
                    J_SetCombos("Financial Year");
                    J_ShowFormsAndQuarters(strForms, strQuarters);
                    break;
                case J_Reports.QuarterWiseChallanReport:
                    J_SetCombos("Financial Year", "Company", "Form No.", "Quarter");
                    J_ShowSort("Date", "Section", "As Entered");
                    break;
                case J_Reports.QuarterWiseDeducteeReport:
                    J_SetCombos("Financial Year", "Company", "Form No.", "Quarter");
                    J_ShowSort("Name", "Date", "As Entered");
                    break;
                case J_Reports.QuarterWiseReport:
                case J_Reports.ITRForm:
                case J_Reports.DeducteeEntriesWithoutChallan:
                    J_SetCombos("Company", "Financial Year", "Form No.", "Quarter");
                    if (enmReport == J_Reports.QuarterWiseReport) J_ShowSort("Company Details", "Challan Details", "Deductee Details", "Salary Details");
                    if (enmReport == J_Reports.DeducteeEntriesWithoutChallan) J_ShowSort("Month, Section", "Month", "Month, Section, Deductee");
                    plnDetails.Visible = enmReport == J_Reports.DeducteeEntriesWithoutChallan;
                    break;
                case J_Reports.DeductionsSummary:
                    // The summary covers the ticked forms, by month or quarter (From / To, filled by
                    // rbnSort12345_CheckedChanged) or for the whole year, in the chosen order.
                    J_SetCombos("Company", "Financial Year", "From", "To");
                    grpCheckedListBox1.Visible = true;
                    grpCheckedListBox1.Text = "Form";
                    clbListBox1.Items.Clear();
                    clbListBox1.Items.AddRange(strForms);
                    grpSort1.Visible = rbnSort1_1.Visible = rbnSort1_2.Visible = rbnSort1_3.Visible = true;
                    rbnSort1_1.Text = "Period";
                    rbnSort1_2.Text = "Form No.";
                    rbnSort1_3.Text = "Section";
                    rbnSort1_1.Checked = true;
                    J_ShowSort("Month wise", "Quarter wise", "Year wise");
                    break;
                case J_Reports.Form24QSDComparisionReport:
                    J_SetCombos("Company", "Financial Year");
                    J_ShowSort("Month wise", "Quarter wise", "Year wise");
                    // The month and quarter ranges are not offered here, so the year is reported.
                    rbnSort3.Checked = true;
                    break;
                case J_Reports.AllDeductionsSummary:
                    J_SetCombos("Financial Year");
                    break;
                case J_Reports.EmloyeeList:
                case J_Reports.DeducteeList:
                case J_Reports.CompanyDetails:
                    J_SetCombos("Company");
                    break;
                case J_Reports.PartyEmployeeWiseDetail:
                case J_Reports.DeducteeWiseQueryReport:
                    J_SetCombos("Company", "Party / Employee");
                    J_ShowDates();
                    chkBox1.Visible = chkBox2.Visible = chkBox3.Visible = true;
                    chkBox1.Checked = chkBox2.Checked = chkBox3.Checked = true;
                    if (enmReport == J_Reports.PartyEmployeeWiseDetail) J_ShowSort("Name, Date", "Name, Section", "PAN", "Name, Section, Date");
                    else
                    {
                        J_ShowSort("Name, Date", "Name, Section");
                        J_ShowComparisons("Paid / TDS / Rate", 3);
                    }
                    plnDetails.Visible = true;
                    break;
                case J_Reports.PartyEmployeeWiseSummary:
                    J_SetCombos("Company", "Financial Year", "From", "To");
                    J_ShowSort("Month wise", "Quarter wise", "Whole year");
                    // The report and its list are of parties (in the ticked forms) or of employees.
                    grpSort1.Visible = rbnSort1_1.Visible = rbnSort1_2.Visible = true;
                    rbnSort1_3.Visible = false;
                    grpSort1.Text = "Party / Employee";
                    rbnSort1_1.Text = "Party";
                    rbnSort1_2.Text = "Employee";
                    rbnSort1_1.Checked = true;
                    chkBox1.Visible = chkBox2.Visible = chkBox3.Visible = true;
                    chkBox1.Checked = chkBox2.Checked = chkBox3.Checked = true;
                    plnDetails.Visible = true;
                    break;
                case J_Reports.EmailSummaryReport:
                case J_Reports.EmailDetailReport:
                    J_SetCombos("Company", "Form");
                    J_ShowDates();
                    plnDetails.Visible = enmReport == J_Reports.EmailDetailReport;
                    break;
                case J_Reports.CorrectionStatement:
                case J_Reports.CorrectionLog:
                case J_Reports.CorrectionStatementQuarterly:
                case J_Reports.ReturnReportCorrection:
                case J_Reports.CorCertForm16A26Q:
                    grpCombo.Visible = false;
                    plnDetails.Visible = true;
                    if (enmReport == J_Reports.CorrectionStatementQuarterly) J_ShowSort("Company Details", "Challan Details", "Deductee Details", "Salary Details");
                    break;
                case J_Reports.CorrectionCertForm16A26Q:
                case J_Reports.CorrectionCertForm16A27Q:
                case J_Reports.CorrectionCertForm27D27EQ:
                    grpCombo.Visible = false;
                    grdvDescription1.Visible = true;
                    plnDetails.Visible = true;
                    lblTextBox1.Visible = lblTextBox2.Visible = txtTextBox1.Visible = txtTextBox2.Visible = true;
                    break;
                default:
                    grpCombo.Visible = false;
                    break;
            }
        }

        /// <summary>Captions and fills cmbCombo1.. in order; the rest are hidden.</summary>
        private void J_SetCombos(params string[] strCaptions)
        {
            ComboBox[] cmbCombos = { cmbCombo1, cmbCombo2, cmbCombo3, cmbCombo4 };
            Label[] lblTitles = { lblComboTitle1, lblComboTitle2, lblComboTitle3, lblComboTitle4 };
            for (int i = 0; i < cmbCombos.Length; i++)
            {
                bool blnShow = i < strCaptions.Length;
                cmbCombos[i].Visible = lblTitles[i].Visible = blnShow;
                if (!blnShow) continue;
                lblTitles[i].Text = strCaptions[i];
                J_FillCombo(ref cmbCombos[i], strCaptions[i]);
            }
        }

        private void J_FillCombo(ref ComboBox cmbCombo, string strCaption)
        {
            switch (strCaption)
            {
                case "Financial Year":
                    strSQL = " SELECT ASST_ID,             FA_YEAR       FROM   MST_ASSESSMENT       WHERE  VISIBILITY_FLAG = 0       ORDER BY ASST_ID DESC";
                    dmlService.J_PopulateComboBox(strSQL, ref cmbCombo, 1, J_ComboBoxSelectedIndex.YES);
                    break;
                case "Company":
                    strSQL = " SELECT COMPANY_ID,             COMPANY_NAME + '[' + TAN_NO + ']'      FROM   MST_COMPANY       WHERE  INACTIVE_FLAG = 0       ORDER BY COMPANY_NAME";
                    dmlService.J_PopulateComboBox(strSQL, ref cmbCombo);
                    break;
                case "Quarter":
                case "From":
                case "To":
                    dmlService.J_PopulateComboBox(new[] { "Q1", "Q2", "Q3", "Q4" }, ref cmbCombo, 1);
                    break;
                case "Form No.":
                case "Form":
                    // The reports read the form number from the selected item's Value; "Form No."
                    // starts with an empty item, as the other lists do, and "Form" (the e-mail
                    // reports) with an item for all forms.
                    cmbCombo.Items.Clear();
                    cmbCombo.Items.Add(new ComboBoxItem(strCaption == "Form" ? "All" : "", ""));
                    foreach (string strForm in new[] { "24Q", "26Q", "27Q", "27EQ" })
                        cmbCombo.Items.Add(new ComboBoxItem(strForm, strForm));
                    if (strCaption == "Form") cmbCombo.SelectedIndex = 0;
                    break;
                case "Challan Type":
                    dmlService.J_PopulateComboBox(new[] { "All", "Bank Challan", "Book Entry", "NIL Challan" }, ref cmbCombo, 1);
                    break;
                case "Party / Employee":
                    dmlService.J_PopulateComboBox(new[] { "Party", "Employee" }, ref cmbCombo, 1);
                    break;
            }
        }

        /// <summary>
        /// Shows the amount comparisons ("Equal to", "Greater Than", "Less than" after an entry
        /// for no filter); the challan query report's first row is its BSR code list.
        /// </summary>
        private void J_ShowComparisons(string strCaption, int intRows)
        {
            ComboBox[] cmbComparisons = { cmbComparisonCombo1, cmbComparisonCombo2, cmbComparisonCombo3 };
            TextBox[] txtComparisons = { txtComparisonTextBox1, txtComparisonTextBox2, txtComparisonTextBox3 };
            lblComparisonBoxTitle1.Visible = true;
            lblComparisonBoxTitle1.Text = strCaption;
            for (int i = 0; i < intRows; i++)
            {
                cmbComparisons[i].Visible = txtComparisons[i].Visible = true;
                // The challan query report enables its amount box when a comparison is chosen.
                txtComparisons[i].Enabled = enmReport != J_Reports.ChallanWiseQueryReport;
                if (enmReport == J_Reports.ChallanWiseQueryReport && i == 0)
                {
                    txtComparisons[i].Visible = false;
                    continue;
                }
                dmlService.J_PopulateComboBox(new[] { "All", "Equal to", "Greater Than", "Less than" }, ref cmbComparisons[i], 1);
            }
        }

        private void J_ShowCertificateControls()
        {
            pnlNewDescription.Visible = true;
            grpPrint.Visible = true;
            rbnScreen.Checked = true;
            lblTextBox1.Visible = lblTextBox2.Visible = txtTextBox1.Visible = txtTextBox2.Visible = true;
        }

        /// <summary>The form and quarter lists and the selection grid they fill.</summary>
        private void J_ShowFormsAndQuarters(string[] strForms, string[] strQuarters)
        {
            grpCheckedListBox1.Visible = clbListBox2.Visible = true;
            grpCheckedListBox1.Text = "Form";
            clbListBox1.Items.Clear();
            clbListBox1.Items.AddRange(strForms);
            clbListBox2.Items.Clear();
            clbListBox2.Items.AddRange(strQuarters);
            plnDetails.Visible = true;
        }

        private void J_ShowDates()
        {
            lblFromDate.Visible = lblToDate.Visible = mskFromDate.Visible = mskToDate.Visible = true;
        }

        /// <summary>
        /// Shows the sort options the report method reads, captioned by the order or layout each
        /// one picks there; the first is chosen.
        /// </summary>
        private void J_ShowSort(params string[] strCaptions)
        {
            RadioButton[] rbnSorts = { rbnSort1, rbnSort2, rbnSort3, rbnSort4 };
            grpSort.Visible = true;
            for (int i = 0; i < rbnSorts.Length; i++)
            {
                rbnSorts[i].Visible = i < strCaptions.Length;
                if (i < strCaptions.Length) rbnSorts[i].Text = strCaptions[i];
            }
            rbnSort1.Checked = true;
        }

        /// <summary>
        /// A changed selection reloads the report's selection grid; LOADgrdvDescription leaves it
        /// alone until every selection it needs is made.
        /// </summary>
        private void Selection_Changed(object sender, EventArgs e)
        {
            if (blnSetup) return;
            switch (enmReport)
            {
                case J_Reports.CertForm16A26Q:
                case J_Reports.CertForm16A27Q:
                case J_Reports.CertForm27D27EQ:
                case J_Reports.CertForm1624Q:
                case J_Reports.CertForm1624QPartB:
                case J_Reports.PartyEmployeeWiseDetail:
                case J_Reports.PartyEmployeeWiseSummary:
                case J_Reports.ChallanReport:
                case J_Reports.ChallanWiseQueryReport:
                case J_Reports.DeducteeWiseQueryReport:
                case J_Reports.DeducteeEntriesWithoutChallan:
                case J_Reports.EmailDetailReport:
                    LOADgrdvDescription(enmReport);
                    break;
                case J_Reports.QuarterWiseReport:
                    // Only its deductee and salary layouts list rows; rbnSort1_1 is a sort order there.
                    if ((rbnSort3.Checked || rbnSort4.Checked) && sender != rbnSort1_1) LOADgrdvDescription(enmReport);
                    break;
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Print / Preview: checks the selections of the report kind and runs its report method
        /// (the RDLC one where the source has both an RDLC and a Crystal version).
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            J_Reports enmSelected = (J_Reports)J_Var.J_pReportEnumIndex;
            if (!ValidateFields(enmSelected)) return;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                switch (enmSelected)
                {
                    case J_Reports.CertForm16A26Q: PrintCertForm16A26Q_RDLC(); break;
                    case J_Reports.CertForm16A27Q: PrintCertForm16A27Q_RDLC(); break;
                    case J_Reports.CertForm27D27EQ: PrintCertForm27D27EQ_RDLC(); break;
                    case J_Reports.CertForm1624Q: PrintCertForm1624Q_RDLC(); break;
                    case J_Reports.CertForm1624QPartB: PrintCertForm1624QPartB_RDLC(); break;
                    case J_Reports.PartyEmployeeWiseDetail: PrintPartyEmployeeWiseDetail(); break;
                    case J_Reports.PartyEmployeeWiseSummary: PrintPartyEmployeeWiseSummary_RDLC(); break;
                    case J_Reports.ChallanReport: PrintChallanReport_RDLC(); break;
                    case J_Reports.QuarterWiseChallanReport: PrintQuarterWiseChallanReport(); break;
                    case J_Reports.QuarterWiseDeducteeReport: PrintQuarterWiseDeducteeReport(); break;
                    case J_Reports.ChallanWiseQueryReport: PrintChallanWiseQueryReport_RDLC(); break;
                    case J_Reports.DeducteeWiseQueryReport: PrintDeducteeWiseQueryReport_RDLC(); break;
                    case J_Reports.DeductionsSummary: PrintDeductionSummaryReport_RDLC(); break;
                    case J_Reports.QuarterWiseReport: PrintQuarterWiseReport_RDLC(); break;
                    case J_Reports.CompanyList: PrintAllCompanyList_RDLC(); break;
                    case J_Reports.CorrectionStatement: PrintCorrectionStatement_RDLC(); break;
                    case J_Reports.CorrectionLog: PrintCorrectionLog_RDLC(); break;
                    case J_Reports.CorrectionStatementQuarterly: PrintCorrectionStatementQuarterly_RDLC(); break;
                    case J_Reports.CorCertForm16A26Q: PrintCorCertForm16A26Q(); break;
                    case J_Reports.CorrectionCertForm16A26Q: PrintCorrectionCertForm16A26Q(); break;
                    case J_Reports.CorrectionCertForm16A27Q: PrintCorrectionCertForm16A27Q(); break;
                    case J_Reports.CorrectionCertForm27D27EQ: PrintCorrectionCertForm27D27EQ(); break;
                    case J_Reports.ReturnReportCorrection: PrintCorrectionReturnReports_RDLC(); break;
                    case J_Reports.ITRForm:
                        PrintITReturnQForm_RDLC(Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)), Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)), cmbCombo3.Text, cmbCombo4.Text, cmbCombo2.Text);
                        break;
                    case J_Reports.DeducteeEntriesWithoutChallan:
                        PrintDeducteeEntriesWithoutChallan_RDLC(Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)), Convert.ToInt32(VB6.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)), cmbCombo3.Text, cmbCombo4.Text, cmbCombo2.Text);
                        break;
                    case J_Reports.EmailSetupReport: PrintEmailSetupReport_RDLC(); break;
                    case J_Reports.EmailFormatReport: PrintEmailFormatReport_RDLC(); break;
                    case J_Reports.EmailSummaryReport: PrintEmailSummaryReport_RDLC(); break;
                    case J_Reports.EmailDetailReport: PrintEmailDetailReport_RDLC(); break;
                    case J_Reports.AllDeductionsSummary: PrintAllDeductionsSummary_RDLC(); break;
                    case J_Reports.EmloyeeList: PrintEmployeeList_RDLC(); break;
                    case J_Reports.DeducteeList: PrintDeducteeList_RDLC(); break;
                    case J_Reports.CompanyDetails: PrintCompanyDetails_RDLC(); break;
                    case J_Reports.FileGenerationLog: PrintFileGenerationLog_RDLC(); break;
                    case J_Reports.Form24QSDComparisionReport: PrintForm24QSDComparisionReport_RDLC(); break;
                }
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sets strSelectedGridItemsWithSearch to the ids to report on: the rows kept in the
        /// temporary selection table when it holds more than the ticked ids (rows ticked under
        /// earlier searches), else the ticked ids. The report grid (grdvDescription) lists every
        /// row of its report, so the table, which some reports join, is first made to hold just
        /// its ticked ids; the certificate grid keeps the table up to date itself.
        /// </summary>
        private void SelectedGridItemsWithSearchData(string strSelectedIds)
        {
            if (grdvDescription.Rows.Count > 0)
            {
                dmlService.J_ExecSql("DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
                foreach (string strId in strSelectedIds.Split(','))
                {
                    if (strId == "") continue;
                    using (IDbCommand cmdInsert = dmlService.J_pCommand.Connection.CreateCommand())
                    {
                        cmdInsert.Transaction = dmlService.J_pCommand.Transaction;
                        cmdInsert.CommandText = "INSERT INTO " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " (ITEM_ID) VALUES (" + (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer ? "@ITEM_ID" : "?") + ")";
                        IDbDataParameter prmItem = cmdInsert.CreateParameter();
                        prmItem.ParameterName = "@ITEM_ID";
                        prmItem.Value = cmnService.J_ReturnInt32Value(strId);
                        cmdInsert.Parameters.Add(prmItem);
                        cmdInsert.ExecuteNonQuery();
                    }
                }
            }
            strSelectedGridItemsWithSearch = strSelectedIds;
            if (dmlService.J_ReturnNoOfRows("SELECT Count(*) FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, J_QueryType.DirectQuery) <= strSelectedIds.Split(',').Length) return;
            DataSet dsSelected = dmlService.J_ExecSqlReturnDataSet("SELECT ITEM_ID FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
            string strIds = "";
            foreach (DataRow drSelected in dsSelected.Tables[0].Rows)
                strIds = strIds + Convert.ToString(drSelected["ITEM_ID"]) + ",";
            if (strIds != "") strSelectedGridItemsWithSearch = strIds.Substring(0, strIds.Length - 1);
        }

        /// <summary>
        /// Counts the corrections of a correction batch (changed company, challans, deductees and
        /// salary rows, as the correction log counts them); true when there is at least one. No
        /// table of this source keeps the total, so it is only counted.
        /// </summary>
        private bool UpdateTotalCorrectionBatchWise(long lngBatchHeaderId)
        {
            string[] strCounts =
            {
                "SELECT COUNT(*) FROM COR_TRN_COMPANY WHERE BATCH_UPDATION_INDICATOR = 1 AND BATCH_HEADER_ID = ",
                "SELECT COUNT(*) FROM COR_TRN_CHALLAN WHERE (CHALLAN_UPDATION_INDICATOR = 1 OR HDR_CHALLAN_ID = 0) AND BATCH_HEADER_ID = ",
                "SELECT COUNT(*) FROM COR_TRN_DEDUCTEE_DETAILS WHERE (MODE IN ('U','D','A','O') OR PAN_UPDATION_INDICATOR = 1) AND BATCH_HEADER_ID = ",
                "SELECT COUNT(*) FROM COR_TRN_SALARY_DETAILS WHERE (MODE <> '' OR PAN_UPDATION_INDICATOR = 1) AND BATCH_HEADER_ID = "
            };
            string strParameter = J_Var.J_pDatabaseType == J_DatabaseType.SqlServer ? "@BATCH_HEADER_ID" : "?";
            long lngTotal = 0;
            foreach (string strCount in strCounts)
            {
                using (IDbCommand cmdCount = dmlService.J_pCommand.Connection.CreateCommand())
                {
                    cmdCount.Transaction = dmlService.J_pCommand.Transaction;
                    cmdCount.CommandText = strCount + strParameter;
                    IDbDataParameter prmBatch = cmdCount.CreateParameter();
                    prmBatch.ParameterName = "@BATCH_HEADER_ID";
                    prmBatch.Value = lngBatchHeaderId;
                    cmdCount.Parameters.Add(prmBatch);
                    lngTotal += Convert.ToInt64(cmdCount.ExecuteScalar());
                }
            }
            return lngTotal > 0;
        }
    }
}
