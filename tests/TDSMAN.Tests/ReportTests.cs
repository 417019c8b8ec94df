/*
 * Drives the report dialogs of the main window end to end against a fresh database. The
 * constructor repeats the program's start-up steps, seeds one company with a 26Q Q1 return of two
 * challans and three deductee rows, and shows the main window. Each test adds rows through Insert
 * and the seeding helpers, opens a dialog from a menu item with OpenFromMenu, fills its combos,
 * lists and grids with Pick, Tick and Field, and clicks OK through Print. Results are read from
 * the data table bound to the RDLC preview, from PDF text, from the Crystal viewer's text, or from
 * the message texts that boxes records. Previewed and the return report helper expect a single
 * open preview, so PrintedRows and that helper close each preview before the next print.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using TDSMAN.Classes;
using TDSMAN.FormRpt;
using TDSMAN.FormRptRDLC;
using TDSMAN.FormSys;
using Xunit;
using TdsMan = TDSMAN.Classes.TDSMAN;

namespace TDSMAN.Tests
{
    /// <summary>
    /// The Reports menu behind the licence check: the program is set up as Program.Main does, the
    /// main window is made and shown, a menu item opens the report dialog, its selections are made
    /// and Print runs the report through the report stand-ins. The database holds one company, its
    /// 26Q return for Q1 of 2025-26, two challans (3000 and 1500) and three deductees.
    /// </summary>
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// The seeded company's name and TAN, written the way the company combos list them; Pick
        /// matches items by exact text, so any change to the seed's name or TAN must be made here
        /// too.
        /// </summary>
        const string Company = "Asha Traders[MUMA12345B]";
        /// <summary>
        /// Folder of the test database; the certificate output folders and the PFX file are also
        /// created under it.
        /// </summary>
        readonly string folder;
        readonly mdiTDSMAN main;
        /// <summary>
        /// Records the text of each message box shown during a test; tests check Texts to prove
        /// that a step raised no message, or exactly the expected one.
        /// </summary>
        readonly MessageBoxes boxes = new MessageBoxes(CancelOtherWindows: true);

        public ReportTests()
        {
            // The database is created first, because the setup calls and the seed below all work
            // against it.
            folder = TestDatabase.Create();
            var tdsMan = new TdsMan();
            // Repeats the program's start-up: the machine id and setup are read first, then the
            // static SET_TEMP_TABLES sets the scratch table names.
            tdsMan.GetMachineID();
            tdsMan.GetSetup();
            TdsMan.SET_TEMP_TABLES();
            // Seeding happens before the main window is made, so every dialog opened later finds
            // the company and its return.
            Seed();
            main = new mdiTDSMAN();
            J_Var.frmMain = main;
            // Showing the window and pumping pending messages lets its load handlers finish before
            // any menu item is clicked.
            main.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            // Closes every open form, not only MDI children, working from a copied array, because
            // closing a form removes it from Application.OpenForms while it is being enumerated.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) form.Close();
            main.Dispose();
            boxes.Dispose();
            // The static data service is disposed last, after the windows that may still use it
            // are gone.
            TDSMAN_DataManipService.Dispose();
        }

        [Fact]
        public void EachReportMenuItemOpensTheDialogForItsReport()
        {
            // Every other report menu item; each one must open a visible dialog without raising
            // any message, even when nothing has been chosen.
            var items = new[] { "mnuRCForm16A26Q", "mnuRCForm16A27Q", "mnuRCForm27D27EQ", "mnuRCForm1624Q", "mnuRCForm1624QPartB",
                "mnuRPDetailed", "mnuRPSummary", "mnuChallanQueryReport", "mnuDeductionsSummary", "mnuRQuarterWiseReport",
                "mnuDeducteeQueryReport", "mnuAllDeductionSummary", "mnuEmployeeList", "mnuDeducteeList", "mnuCompanyList",
                "mnuCompanyDetails", "mnuRFileGenerationLog", "mnuRCorrectionStatement", "mnuRCorrectionLog", "mnuCorForm16A26Q",
                "mnuCorForm16A27Q", "mnuCorForm27DA27EQ", "mnuReturnReportsCorrection", "mnuQuarterlyCorrectionStatement",
                "mnuReturnReports", "mnuDeducteeEntriesWithoutChallan", "mnuEmailSetupReportList", "mnuEmailFormatReportList",
                "mnuEmailCertificateReportSummary", "mnuEmailCertificateReportDetailed", "mnuForm24QSDComparisionReport" };
            foreach (string item in items)
            {
                // OpenFromMenu returns the newest dialog, so each item is checked on the dialog it
                // opened, and the failure message names the item.
                RptDialog other = OpenFromMenu(item);
                Assert.True(other.Visible, item);
                other.Close();
            }
            // None of the items may have shown a message box while opening.
            Assert.Empty(boxes.Texts);

            // The Challan Report dialog is then checked in detail: its title, the report number
            // stored in J_Var for the print step, and its company, year and form lists.
            RptDialog dialog = OpenFromMenu("mnuRChallanReport");
            Assert.Equal("Challan Report", dialog.Text);
            // J_pReportEnumIndex holds the report as a number; casting it back shows that this
            // menu item chose the challan report.
            Assert.Equal(J_Reports.ChallanReport, (J_Reports)J_Var.J_pReportEnumIndex);
            Assert.Contains(Company, Items(dialog, "cmbCombo1"));
            Assert.Contains("2025-26", Items(dialog, "cmbCombo2"));
            // The form list must hold exactly these four forms, in this order.
            Assert.Equal(new[] { "Form 24Q (24Q)", "Form 26Q (26Q)", "Form 27Q (27Q)", "Form 27EQ (27EQ)" }, ((CheckedListBox)Field(dialog, "clbListBox1")).Items.Cast<object>().Select(Convert.ToString));
        }

        [Fact]
        public void ChallanReportReceivesTheChallansOfTheTickedFormsAndQuarters()
        {
            RptDialog dialog = OpenFromMenu("mnuRChallanReport");
            Pick(dialog, "cmbCombo1", Company);
            Pick(dialog, "cmbCombo2", "2025-26");
            Pick(dialog, "cmbCombo3", "All");
            // Tick clears every other item, so 26Q is the only form chosen and Q2 the only quarter
            // chosen.
            Tick(dialog, "clbListBox1", "Form 26Q (26Q)");
            Tick(dialog, "clbListBox2", "Q2");
            Print(dialog);
            // The return has no 26Q rows in Q2, so the report stops at the not-found message and
            // opens no preview.
            Assert.Equal(new[] { "Record not found.\nPreview not available" }, boxes.Texts);
            Assert.Empty(main.MdiChildren.OfType<RptPreviewRDLC>());

            // Ticking Q1 also clears Q2; the seed's two challans are then bound to the preview,
            // 3000 + 1500 = 4500 in all.
            Tick(dialog, "clbListBox2", "Q1");
            Print(dialog);
            DataTable challans = Data(Previewed());
            Assert.Equal(new[] { "00011", "00012" }, challans.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["CHALLAN_NO"])).OrderBy(n => n));
            Assert.Equal(4500.0, challans.Rows.Cast<DataRow>().Sum(r => Convert.ToDouble(r["TOT_TAX"])));
        }

        [Fact]
        public void QuarterWiseReportReceivesTheTotalsOfTheReturn()
        {
            RptDialog dialog = OpenFromMenu("mnuRQuarterWiseReport");
            Pick(dialog, "cmbCombo1", Company);
            Pick(dialog, "cmbCombo2", "2025-26");
            Pick(dialog, "cmbCombo3", "26Q");
            Pick(dialog, "cmbCombo4", "Q1");
            // This report is rendered to PDF and its totals are read from the drawn text strings,
            // each of which has the form "NAME: value".
            Print(dialog);
            Assert.Empty(boxes.Texts);
            // From the seed: challans of 3000 and 1500 and rows of 100000/1000, 200000/2000 and
            // 150000/1500, which give 2 challans, 3 rows, 4500 in tax and 450000 paid.
            List<string> text = PdfText(Render(Previewed()));
            Assert.Contains("NO_OF_CHALLAN: 2", text);
            Assert.Contains("NO_OF_DEDUCTEE_RECORDS: 3", text);
            Assert.Contains("TOTAL_TDS_TCS: 4500", text);
            Assert.Contains("TAX_DEPOSITED: 4500", text);
            Assert.Contains("TOTAL_TAX: 450000", text);   // the program's name for the amounts paid
        }

        [Fact]
        public void PartyWiseSummaryReceivesTheTickedPartiesOnly()
        {
            RptDialog dialog = OpenFromMenu("mnuRPSummary");
            Pick(dialog, "cmbCombo1", Company);
            Pick(dialog, "cmbCombo2", "2025-26");
            // The grid has one row per party of the company, with the tick box in cell 0 and the
            // party name in cell 2.
            DataGridView parties = (DataGridView)Field(dialog, "grdvDescription");
            Assert.Equal(3, parties.Rows.Count);
            // Ticks every party except the one whose only row sits on the second challan.
            foreach (DataGridViewRow row in parties.Rows) row.Cells[0].Value = Convert.ToString(row.Cells[2].Value) != "Mohan Transport";
            Print(dialog);
            DataTable summary = Data(Previewed());
            // Only the two ticked parties remain, each in April, the month in which it was paid.
            Assert.Equal(new[] { "AAAPK1111K 100000 1000 Apr", "AAAPL2222L 200000 2000 Apr" },
                summary.Rows.Cast<DataRow>().Select(r => r["DEDUCTEE_PAN"] + " " + r["PAYMENT_AMOUNT"] + " " + r["TAX_DEPOSITED_AMOUNT"] + " " + r["PERIOD"]));
        }

        [Fact]
        public void DeductionsSummaryTotalsTheTickedFormsByMonth()
        {
            RptDialog dialog = OpenFromMenu("mnuDeductionsSummary");
            Pick(dialog, "cmbCombo1", Company);
            Pick(dialog, "cmbCombo2", "2025-26");
            // April to March covers the whole financial year.
            Pick(dialog, "cmbCombo3", "April");
            Pick(dialog, "cmbCombo4", "March");
            Tick(dialog, "clbListBox1", "Form 26Q (26Q)");
            Print(dialog);
            // Rows are grouped by month and section. April holds 100000 + 200000 = 300000 paid and
            // 1000 + 2000 = 3000 tax across 2 deductions; May holds the single 150000 payment. The
            // seed's section id 12 appears as 194C.
            Assert.Equal(new[] { "Apr 194C 300000 3000 2", "May 194C 150000 1500 1" },
                Data(Previewed()).Rows.Cast<DataRow>().Select(r => r["PERIOD"] + " " + r["SECTION_NO"] + " " + r["PAYMENT_AMOUNT"] + " " + r["TAX_AMOUNT"] + " " + r["NO_OF_DEDUCTION"]));
        }

        [Fact]
        public void PartyWiseDetailPreviewsThroughTheCrystalViewer()
        {
            // The date range spans Q1 of 2025-26; choosing "Party" fills the grid with the
            // parties, and every one of them is then ticked.
            RptDialog dialog = OpenFromMenu("mnuRPDetailed");
            ((MaskedTextBox)Field(dialog, "mskFromDate")).Text = "01/04/2025";
            ((MaskedTextBox)Field(dialog, "mskToDate")).Text = "30/06/2025";
            Pick(dialog, "cmbCombo1", Company);
            Pick(dialog, "cmbCombo2", "Party");
            foreach (DataGridViewRow row in ((DataGridView)Field(dialog, "grdvDescription")).Rows) row.Cells[0].Value = true;
            Print(dialog);
            // This report previews in the Crystal viewer rather than an RDLC one; the text of the
            // viewer's first child control is searched for each seeded PAN.
            string page = main.MdiChildren.OfType<RptPreview>().Single().Controls.OfType<CrystalDecisions.Windows.Forms.CrystalReportViewer>().Single().Controls[0].Text;
            foreach (string pan in new[] { "AAAPK1111K", "AAAPL2222L", "AAAPM3333M" })
                Assert.Contains(pan, page);
        }

        [Fact]
        public void DeducteeWiseQueryReportOffersTheSectionsOfTheTickedPartiesAndReceivesTheirRowsOnly()
        {
            // Adds a fourth party with a 194H row on a challan and two rows without one, so the
            // party grid grows to four rows.
            SeedCommissionAgent();
            RptDialog dialog = OpenFromMenu("mnuDeducteeQueryReport");
            ((MaskedTextBox)Field(dialog, "mskFromDate")).Text = "01/04/2025";
            ((MaskedTextBox)Field(dialog, "mskToDate")).Text = "31/03/2026";
            Pick(dialog, "cmbCombo1", Company);
            Pick(dialog, "cmbCombo2", "Party");
            DataGridView parties = (DataGridView)Field(dialog, "grdvDescription");
            Assert.Equal(4, parties.Rows.Count);
            // Ticks the two parties whose rows are all 194C. The section list that then appears
            // has only 194C ticked, so the fourth party's 194H rows never reach the report.
            foreach (DataGridViewRow row in parties.Rows) row.Cells[0].Value = new[] { "Kiran Builders", "Lata Contractors" }.Contains(Convert.ToString(row.Cells[2].Value));
            Assert.True(((GroupBox)Field(dialog, "grpCheckedListBox1")).Visible);
            Assert.Equal(new[] { "194C" }, ((CheckedListBox)Field(dialog, "clbListBox1")).CheckedItems.Cast<object>().Select(Convert.ToString));
            Print(dialog);
            Assert.Empty(boxes.Texts);
            // Sorted before comparing, so the check does not depend on the order in which the
            // report query returns its rows.
            Assert.Equal(new[] { "AAAPK1111K 194C 100000", "AAAPL2222L 194C 200000" },
                Data(Previewed()).Rows.Cast<DataRow>().Select(r => r["DEDUCTEE_PAN"] + " " + r["SECTION_NO"] + " " + r["PAYMENT_AMOUNT"]).OrderBy(s => s));
        }

        [Fact]
        public void DeducteeEntriesWithoutChallanOffersTheSectionsOfTheTickedMonthsAndReceivesTheirRowsOnly()
        {
            SeedCommissionAgent();
            // This dialog lists the months that hold deductee rows without a challan (CHALLAN_ID
            // 0) for the chosen return.
            RptDialog dialog = OpenFromMenu("mnuDeducteeEntriesWithoutChallan");
            Pick(dialog, "cmbCombo1", Company);
            Pick(dialog, "cmbCombo2", "2025-26");
            Pick(dialog, "cmbCombo3", "26Q");
            Pick(dialog, "cmbCombo4", "Q1");
            DataGridView months = (DataGridView)Field(dialog, "grdvDescription");
            // May and June 2025 come from the fourth party's challan-less rows of 12 May and 18
            // June; each label has two spaces between the month and the year.
            Assert.Equal(new[] { "May  2025", "Jun  2025" }, months.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["MON_YYYY"].Value)));
            // Only June is ticked, which leaves just 194H in the section list, so only the 40000
            // June row is received.
            foreach (DataGridViewRow row in months.Rows) row.Cells[0].Value = Convert.ToString(row.Cells["MON_YYYY"].Value) == "Jun  2025";
            Assert.True(((GroupBox)Field(dialog, "grpCheckedListBox1")).Visible);
            Assert.Equal(new[] { "194H" }, ((CheckedListBox)Field(dialog, "clbListBox1")).CheckedItems.Cast<object>().Select(Convert.ToString));
            Print(dialog);
            Assert.Empty(boxes.Texts);
            Assert.Equal(new[] { "Nila Agencies 194H 40000 Jun 2025" },
                Data(Previewed()).Rows.Cast<DataRow>().Select(r => r["DEDUCTEE_NAME"] + " " + r["SECTION_NO"] + " " + r["PAYMENT_AMOUNT"] + " " + r["PAYMENT_DATE_MONYYYY"]));
        }

        [Fact]
        public void DeducteeEntriesWithoutChallanRunsForA24QReturnAndABlankFormNoIsStillRefused()
        {
            // A 24Q return for Q2 is added, with one employee and two challan-less rows paid on 30
            // August and 30 September.
            var dml = new DMLService();
            long company = dml.J_ReturnMaxValue("MST_COMPANY", "COMPANY_ID");
            long return24Q = Insert(dml, "TRN_BASIC_INFO", "BASIC_INFO_ID", "ASST_ID", 21, "QTR", "Q2", "COMPANY_ID", company, "FORM_NO", "24Q", "CREATE_DATE", new DateTime(2025, 10, 2));
            long employee = Insert(dml, "MST_EMPLOYEE", "EMPLOYEE_ID", "COMPANY_ID", company, "EMPLOYEE_NAME", "Employee H", "EMPLOYEE_PAN", "ABCPH4444H", "DESIGNATION", "Clerk");
            // Month m gives SL_NO m − 7 and a payment of m × 10000, so August becomes row 1 with
            // 80000 and September row 2 with 90000; section id 2 is expected back as 192B.
            foreach (int month in new[] { 8, 9 })
                Insert(dml, "TRN_DEDUCTEE_DETAILS", "DEDUCTEE_DETAIL_ID", "CHALLAN_ID", 0, "BASIC_INFO_ID", return24Q, "SL_NO", month - 7, "PARTY_ID", employee,
                    "PAYMENT_DATE", new DateTime(2025, month, 30), "DEDUCTED_DATE", new DateTime(2025, month, 30), "PAYMENT_AMOUNT", month * 10000.0,
                    "TAX_AMOUNT", month * 1000.0, "TOTAL_AMOUNT", month * 1000.0, "SECTION_ID", 2, "PARTY_PAN", "ABCPH4444H", "DEDUCTEE_CODE", "01");
            // The service is disposed before the dialog opens, so the dialog reads rows that are
            // already written.
            dml.Dispose();
            RptDialog dialog = OpenFromMenu("mnuDeducteeEntriesWithoutChallan");
            Pick(dialog, "cmbCombo1", Company);
            Pick(dialog, "cmbCombo2", "2025-26");
            Pick(dialog, "cmbCombo3", "24Q");
            Pick(dialog, "cmbCombo4", "Q2");
            DataGridView months = (DataGridView)Field(dialog, "grdvDescription");
            // The employees' months fill the month grid for 24Q just as the deductees' months do
            // for 26Q.
            Assert.Equal(new[] { "Aug  2025", "Sep  2025" }, months.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["MON_YYYY"].Value)));
            // Only September is ticked, so only its 90000 row reaches the report.
            foreach (DataGridViewRow row in months.Rows) row.Cells[0].Value = Convert.ToString(row.Cells["MON_YYYY"].Value) == "Sep  2025";
            Print(dialog);
            Assert.Empty(boxes.Texts);
            Assert.Equal(new[] { "Employee H 192B 90000 Sep 2025" },
                Data(Previewed()).Rows.Cast<DataRow>().Select(r => r["DEDUCTEE_NAME"] + " " + r["SECTION_NO"] + " " + r["PAYMENT_AMOUNT"] + " " + r["PAYMENT_DATE_MONYYYY"]));

            // The quarter-wise dialog is run with the form combo set to its blank item; it must be
            // refused with one message.
            dialog = OpenFromMenu("mnuRQuarterWiseReport");
            Pick(dialog, "cmbCombo1", Company);
            Pick(dialog, "cmbCombo2", "2025-26");
            // Pick asserts that the item is found, so this form combo must hold an empty entry.
            Pick(dialog, "cmbCombo3", "");
            Pick(dialog, "cmbCombo4", "Q1");
            Print(dialog);
            // This message is the only one recorded, because the report above raised none.
            Assert.Equal(new[] { "Form No. - Cannot be Blank" }, boxes.Texts);
        }

        [Fact]
        public void TheSignatureReportsShowTheirSignatureDetailsBeforeACompanyIsChosen()
        {
            // Each of these reports is opened directly through J_ShowChildReportForm with an empty
            // title, before any company has been chosen.
            foreach (J_Reports report in new[] { J_Reports.SigneeWiseDeducteeSummary, J_Reports.Form16Partb_1Website,
                J_Reports.Form16aWebsite, J_Reports.Form16a_WebsiteQ4_27Q, J_Reports.Form27dForm27Eq })
            {
                J_CommonService.J_ShowChildReportForm(main, report, "");
                RptDialog dialog = main.MdiChildren.OfType<RptDialog>().Last();
                ((RadioButton)Field(dialog, "rbnSort1")).Checked = true;
                // Once the first sort option is checked, the export group must carry the digital
                // signature caption.
                Assert.Equal("Digital Signature Details", ((GroupBox)Field(dialog, "grpExportToPDF")).Text);
                dialog.Close();
            }
        }

        /// <summary>
        /// A fourth party, paid commission (194H) in June on the second challan, with two more rows
        /// of the return left without a challan (CHALLAN_ID 0): 194C in May and 194H in June.
        /// </summary>
        void SeedCommissionAgent()
        {
            var dml = new DMLService();
            // The seed's company and return are the newest rows of their tables, so their largest
            // ids identify them.
            long company = dml.J_ReturnMaxValue("MST_COMPANY", "COMPANY_ID"), basicInfo = dml.J_ReturnMaxValue("TRN_BASIC_INFO", "BASIC_INFO_ID");
            long party = Insert(dml, "MST_DEDUCTEE", "DEDUCTEE_ID",
                "COMPANY_ID", company, "DEDUCTEE_NAME", "Nila Agencies", "DEDUCTEE_PAN", "AAAPN4444N", "DEDUCTEE_CODE", "02", "ADDRESS1", "Pune", "STATE_ID", 20);
            // The first row goes on the newest challan, which is the second one seeded. Section id
            // 18 is the one the tests expect back as 194H, and 12 as 194C.
            var rows = new[] { new { Challan = dml.J_ReturnMaxValue("TRN_CHALLAN", "CHALLAN_ID"), Paid = new DateTime(2025, 6, 5), Section = 18, Amount = 50000.0 },
                new { Challan = 0L, Paid = new DateTime(2025, 5, 12), Section = 12, Amount = 30000.0 },
                new { Challan = 0L, Paid = new DateTime(2025, 6, 18), Section = 18, Amount = 40000.0 } };
            // Every row deducts 2%: Amount / 50 gives 1000, 600 and 800 for 50000, 30000 and
            // 40000, and that figure is used for tax, total and deposit alike. All three rows
            // reuse SL_NO 2.
            foreach (var row in rows)
                Insert(dml, "TRN_DEDUCTEE_DETAILS", "DEDUCTEE_DETAIL_ID",
                    "CHALLAN_ID", row.Challan, "BASIC_INFO_ID", basicInfo, "SL_NO", 2, "PARTY_ID", party, "PAYMENT_DATE", row.Paid, "DEDUCTED_DATE", row.Paid,
                    "PAYMENT_AMOUNT", row.Amount, "RATE", 2.0, "TAX_AMOUNT", row.Amount / 50, "TOTAL_AMOUNT", row.Amount / 50,
                    "TAX_DEPOSITED_AMOUNT", row.Amount / 50, "SECTION_ID", row.Section, "PARTY_PAN", "AAAPN4444N", "PARTY_NAME", "Nila Agencies", "DEDUCTEE_CODE", "02");
            dml.Dispose();
        }

        [Fact]
        public void Form16AAndForm16PartBCertificatesAreWrittenOnePdfPerPan()
        {
            // This certificate dialog takes its combos in the order year, quarter, company, unlike
            // the other report dialogs here.
            RptDialog dialog = OpenFromMenu("mnuRCForm16A26Q");
            Pick(dialog, "cmbCombo1", "2025-26");
            Pick(dialog, "cmbCombo2", "Q1");
            Pick(dialog, "cmbCombo3", Company);
            DataGridView deductees = (DataGridView)Field(dialog, "grdvNewDescription");
            MdiClient childArea = main.Controls.OfType<MdiClient>().Single();
            // All three deductees must be fully shown, and the grid's rectangle, mapped through
            // the screen, must lie inside the MDI client area, so no part of the grid is cut off.
            Assert.Equal(3, deductees.DisplayedRowCount(false));
            Assert.True(childArea.ClientRectangle.Contains(childArea.RectangleToClient(deductees.RectangleToScreen(deductees.ClientRectangle))));
            ((CheckBox)Field(dialog, "chkNewSelectDeselect")).Checked = true;
            ((RadioButton)Field(dialog, "rbnExport")).Checked = true;
            // Choosing export must reveal both the signature path box and the password box.
            TextBox signaturePath = (TextBox)Field(dialog, "txtSignaturePath"), password = (TextBox)Field(dialog, "txtSignaturePassword");
            Assert.True(signaturePath.Visible && password.Visible);
            string output = Path.Combine(folder, "Form16A"), signature = Path.Combine(folder, "signer.pfx");
            // A self-signed PFX protected by "secret", so that the wrong password below is
            // refused.
            WritePfx(signature, "secret");
            ((TextBox)Field(dialog, "txtOutputFolderPath")).Text = output;
            signaturePath.Text = signature;
            password.Text = "wrong";
            // A wrong password stops the export with one message, before the output folder is
            // created.
            Print(dialog);
            Assert.Equal(new[] { "Wrong digital signature password" }, boxes.Texts);
            Assert.False(Directory.Exists(output));

            password.Text = "secret";
            // With the right password, one signed PDF is written for each PAN.
            Print(dialog);

            // Each seeded deductee's PAN, paired with the amount paid to it.
            var expected = new Dictionary<string, string> { { "AAAPK1111K", "100000" }, { "AAAPL2222L", "200000" }, { "AAAPM3333M", "150000" } };
            Assert.Equal(expected.Keys.Select(pan => pan + ".pdf"), Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(f => f));
            foreach (var deductee in expected)
            {
                byte[] pdf = File.ReadAllBytes(Path.Combine(output, deductee.Key + ".pdf"));
                // Each certificate carries exactly one signature field.
                Assert.Single(new iTextSharp.text.pdf.PdfReader(pdf).AcroFields.GetSignatureNames());
                string text = string.Concat(PdfText(pdf));
                Assert.Contains(deductee.Key, text);
                Assert.Contains(deductee.Value, text);
                // A certificate must not contain another deductee's PAN; the first PAN that
                // differs from its own is the one checked.
                Assert.DoesNotContain(expected.Keys.First(pan => pan != deductee.Key), text);
            }

            // Part B of Form 16 from the Q4 24Q return, one PDF per employee, each with its own salary row
            var employees = new Dictionary<string, double> { { "ABCPE1111E", 1800000 }, { "ABCPF2222F", 1650000 } };
            // Adds a Q4 24Q return for two employees, with gross salaries of 1800000 and 1650000.
            SeedSalaries(employees);
            // The Part B dialog takes only year and company; every employee is then selected and
            // printed into a folder.
            dialog = OpenFromMenu("mnuRCForm1624QPartB");
            Pick(dialog, "cmbCombo1", "2025-26");
            Pick(dialog, "cmbCombo2", Company);
            ((CheckBox)Field(dialog, "chkNewSelectDeselect")).Checked = true;
            ((RadioButton)Field(dialog, "rbnPrinter")).Checked = true;
            output = Path.Combine(folder, "Form16PartB");
            ((TextBox)Field(dialog, "txtOutputFolderPath")).Text = output;
            Print(dialog);
            Assert.Equal(employees.Keys.Select(pan => pan + ".pdf"), Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(f => f));
            foreach (var employee in employees)
            {
                List<string> text = PdfText(File.ReadAllBytes(Path.Combine(output, employee.Key + ".pdf")));
                // The text after the marker string "crSubRptSalaryDetails" belongs to the salary
                // subreport. The employee's own gross total must appear there, and the other
                // employee's gross must not appear anywhere in the file.
                Assert.Contains("TS_GS_TOTAL: " + employee.Value, text.SkipWhile(line => line != "crSubRptSalaryDetails"));
                Assert.DoesNotContain("TS_GS_TOTAL: " + employees.Values.First(gross => gross != employee.Value), text);
            }
        }

        [Fact]
        public void ReturnReportsShowTheTaxWithoutItsCessAndA27QReturnItsOwnSectionTotals()
        {
            // Beside the 26Q return, a Q4 24Q return, every row of both with a 4% cess on its tax,
            // and a 27Q return of 2026-27 with a payment of 25000 under section 1058.
            SeedSalaries(new Dictionary<string, double> { { "ABCPE1111E", 1800000 } });
            var dml = new DMLService();
            // SeedSalaries has just added the 24Q return, so it is now the newest BASIC_INFO_ID.
            long company = dml.J_ReturnMaxValue("MST_COMPANY", "COMPANY_ID"), return24Q = dml.J_ReturnMaxValue("TRN_BASIC_INFO", "BASIC_INFO_ID");
            // Every deductee row of every return gets a 4% cess while TAX_AMOUNT stays as it was;
            // for example, 1000 tax gives 40 cess and a total of 1040.
            dml.J_ExecSql("UPDATE TRN_DEDUCTEE_DETAILS SET CESS_AMOUNT = TAX_AMOUNT * 0.04, TOTAL_AMOUNT = TAX_AMOUNT * 1.04");
            long return27Q = Insert(dml, "TRN_BASIC_INFO", "BASIC_INFO_ID", "ASST_ID", 22, "QTR", "Q1", "COMPANY_ID", company, "FORM_NO", "27Q", "CREATE_DATE", new DateTime(2026, 7, 1));
            // Company info rows for the two new returns; Seed already wrote the one for the 26Q
            // return.
            foreach (long basicInfo in new[] { return24Q, return27Q })
                Insert(dml, "TRN_COMPANY_INFO", "COMPANY_INFO_ID", "BASIC_INFO_ID", basicInfo, "COMPANY_ID", company, "D_CATEGORY_ID", 1, "STATE_ID", 20, "P_STATE_ID", 20);
            // A section row with the explicit id 1058, for the 27Q return's year.
            Insert(dml, "MST_SECTION", "SECTION_ID", "SECTION_ID", 1058, "FORM_NAME", "27Q", "SECTION_NO", "1058", "SECTION_NAME", "1058", "ASST_ID", 22);
            // A 27Q challan of 250 with one deductee row: 25000 paid, 250 tax.
            Deductee(dml, company, return27Q, Challan(dml, return27Q, 1, new DateTime(2026, 5, 7), "00051", 250), 1, "Omar Khan", "AAAPO5555O", new DateTime(2026, 4, 10), 25000, 250);
            // Deductee always writes section id 12, so the 27Q row is moved to the new section
            // afterwards.
            dml.J_ExecSqlWithParameters("UPDATE TRN_DEDUCTEE_DETAILS SET SECTION_ID = 1058 WHERE BASIC_INFO_ID = ?", return27Q);
            dml.Dispose();

            // Prints the return report for one year, form and quarter, closes its landscape
            // preview and returns the rows of the named data source. The preview is closed first
            // so the next call's Single finds only its own; the table is still read through the
            // closed preview's viewer.
            DataRow[] ReturnReport(string year, string form, string quarter, string dataSet)
            {
                RptDialog dialog = OpenFromMenu("mnuReturnReports");
                Pick(dialog, "cmbCombo1", Company);
                Pick(dialog, "cmbCombo2", year);
                Pick(dialog, "cmbCombo3", form);
                Pick(dialog, "cmbCombo4", quarter);
                Print(dialog);
                RptPreviewRDLC_Landscape preview = main.MdiChildren.OfType<RptPreviewRDLC_Landscape>().Single();
                preview.Close();
                return ((DataTable)preview.reportViewer1.LocalReport.DataSources.Single(s => s.Name == dataSet).Value).Rows.Cast<DataRow>().ToArray();
            }
            // TAX_AMOUNT is reported without the cess: 1000, 1500 and 2000, not 1040, 1560 and
            // 2080.
            Assert.Equal(new[] { 1000.0, 1500.0, 2000.0 }, ReturnReport("2025-26", "26Q", "Q1", "DataSet3").Select(r => Convert.ToDouble(r["TAX_AMOUNT"])).OrderBy(t => t));
            // The Q4 24Q row likewise gives 172500, not 172500 × 1.04 = 179400.
            Assert.Equal(new[] { 172500.0 }, ReturnReport("2025-26", "24Q", "Q4", "DataSet3").Select(r => Convert.ToDouble(r["TAX_AMOUNT"])));
            // The 27Q return's section totals data set holds one line, section 1058 with 250 paid.
            Assert.Equal(new[] { "1058 250" }, ReturnReport("2026-27", "27Q", "Q1", "DataSet9").Select(r => r["SECTION_NO"] + " " + r["TAX_PAID"]));
            Assert.Empty(boxes.Texts);
        }

        [Fact]
        public void CertificatesPrintedOrExportedIntoAFolderKeepTheFilesAlreadyThere()
        {
            RptDialog dialog = OpenFromMenu("mnuRCForm16A26Q");
            Pick(dialog, "cmbCombo1", "2025-26");
            Pick(dialog, "cmbCombo2", "Q1");
            Pick(dialog, "cmbCombo3", Company);
            ((CheckBox)Field(dialog, "chkNewSelectDeselect")).Checked = true;
            // The output folder already holds a user's file before any certificate is written.
            string output = Path.Combine(folder, "Certificates"), notes = Path.Combine(output, "notes.txt");
            Directory.CreateDirectory(output);
            File.WriteAllText(notes, "mine");
            string[] pans = { "AAAPK1111K", "AAAPL2222L", "AAAPM3333M" };

            ((RadioButton)Field(dialog, "rbnPrinter")).Checked = true;
            ((TextBox)Field(dialog, "txtOutputFolderPath")).Text = output;
            // Printing into the folder adds one PDF per PAN beside the file already there.
            Print(dialog);
            Assert.True(File.Exists(notes), boxes.All);
            Assert.Equal(pans.Select(pan => pan + ".pdf").Concat(new[] { "notes.txt" }), Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(f => f));

            ((RadioButton)Field(dialog, "rbnExport")).Checked = true;
            // The export then targets the same folder, this time with a valid signature.
            WritePfx(Path.Combine(folder, "signer.pfx"), "secret");
            ((TextBox)Field(dialog, "txtOutputFolderPath")).Text = output;
            ((TextBox)Field(dialog, "txtSignaturePath")).Text = Path.Combine(folder, "signer.pfx");
            ((TextBox)Field(dialog, "txtSignaturePassword")).Text = "secret";
            Print(dialog);
            Assert.True(File.Exists(notes), boxes.All);
            // The exported files get a "_1" suffix because files of those names already exist;
            // neither the first PDFs nor the user's file is removed.
            Assert.Equal(pans.Select(pan => pan + ".pdf").Concat(pans.Select(pan => pan + "_1.pdf")).Concat(new[] { "notes.txt" }).OrderBy(f => f),
                Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(f => f));
            // The exported copy carries exactly one signature.
            Assert.Single(new iTextSharp.text.pdf.PdfReader(File.ReadAllBytes(Path.Combine(output, "AAAPK1111K_1.pdf"))).AcroFields.GetSignatureNames());
        }

        /// <summary>A Q4 24Q return whose employees (PAN, gross salary) each have a salary row and a deductee row.</summary>
        void SeedSalaries(Dictionary<string, double> employees)
        {
            var dml = new DMLService();
            long company = dml.J_ReturnMaxValue("MST_COMPANY", "COMPANY_ID");
            // The return is created as Q4 of the year, with a receipt number and no address
            // changes.
            long basicInfo = Insert(dml, "TRN_BASIC_INFO", "BASIC_INFO_ID",
                "ASST_ID", 21, "QTR", "Q4", "COMPANY_ID", company, "FORM_NO", "24Q", "RECEIPT_NO", "223456789012345",
                "ADDRESS_CHANGE", 0, "P_ADDRESS_CHANGE", 0, "CREATE_DATE", new DateTime(2026, 4, 20));
            // The challan's tax is the sum of every employee's tax; for 1800000 and 1650000 that
            // is (1725000 + 1575000) × 10% = 172500 + 157500 = 330000.
            long challan = Challan(dml, basicInfo, 1, new DateTime(2026, 3, 7), "00031", employees.Values.Sum(gross => Math.Round((gross - 75000) * 0.1)));
            int slNo = 0;
            foreach (var employee in employees)
            {
                // The name is "Employee " plus the PAN's fifth character, so ABCPE1111E becomes
                // Employee E.
                long id = Insert(dml, "MST_EMPLOYEE", "EMPLOYEE_ID",
                    "COMPANY_ID", company, "EMPLOYEE_NAME", "Employee " + employee.Key.Substring(4, 1), "EMPLOYEE_PAN", employee.Key, "DESIGNATION", "Manager");
                // A flat 75000 deduction and 10% tax, rounded; 1800000 gives 1725000 taxable and
                // 172500 tax.
                double taxable = employee.Value - 75000, tax = Math.Round(taxable * 0.1);
                Insert(dml, "TRN_SALARY_DETAILS", "SALARY_DETAILS_ID",
                    "BASIC_INFO_ID", basicInfo, "EMPLOYEE_ID", id, "SL_NO", ++slNo, "FROM_DATE", new DateTime(2025, 4, 1), "TO_DATE", new DateTime(2026, 3, 31),
                    "TS_GS_SEC_17_1", employee.Value, "TS_GS_TOTAL", employee.Value, "TS_BALANCE", employee.Value, "US_16_IA", 75000.0,
                    "US_16_AGGREGATE", 75000.0, "INCOME_CHARGEABLE", taxable, "GROSS_TOTAL_INCOME", taxable, "TOTAL_INCOME", taxable,
                    "TAX_TOTAL_INCOME", tax, "TAX_PAYABLE", tax, "TOTAL_TDS_DEDUCTED", tax, "SHORTFALL_TAX", 0.0, "ENTRY_MODE", 1);
                // The matching deductee row is paid on 1 March 2026 with section id 2 and uses the
                // same SL_NO as its salary row.
                Insert(dml, "TRN_DEDUCTEE_DETAILS", "DEDUCTEE_DETAIL_ID",
                    "CHALLAN_ID", challan, "BASIC_INFO_ID", basicInfo, "SL_NO", slNo, "PARTY_ID", id, "PAYMENT_DATE", new DateTime(2026, 3, 1),
                    "DEDUCTED_DATE", new DateTime(2026, 3, 1), "PAYMENT_AMOUNT", employee.Value, "TAX_AMOUNT", tax, "TOTAL_AMOUNT", tax,
                    "TAX_DEPOSITED_AMOUNT", tax, "SECTION_ID", 2, "PARTY_PAN", employee.Key, "DEDUCTEE_CODE", "01");
            }
            dml.Dispose();
        }

        [Fact]
        public void TheMasterListsYearSummariesFileLogAndSalaryTdsSummaryPrintTheirRows()
        {
            // Beside the 26Q return: the Q4 24Q return of employees E and F, E also paid in a Q1 24Q
            // return, an employee G in no return, a second company with one deductee and no return,
            // and the 26Q return's text file generated twice after the Q4 24Q return's.
            SeedSalaries(new Dictionary<string, double> { { "ABCPE1111E", 1800000 }, { "ABCPF2222F", 1650000 } });
            var dml = new DMLService();
            // SeedSalaries has just run, so the newest return is the Q4 24Q one.
            long company = dml.J_ReturnMaxValue("MST_COMPANY", "COMPANY_ID"), return24Q4 = dml.J_ReturnMaxValue("TRN_BASIC_INFO", "BASIC_INFO_ID");
            // The third argument narrows the search to 26Q rows, which picks out the seeded
            // return.
            long return26Q = dml.J_ReturnMaxValue("TRN_BASIC_INFO", "BASIC_INFO_ID", "FORM_NO = '26Q'");
            long return24Q1 = Insert(dml, "TRN_BASIC_INFO", "BASIC_INFO_ID", "ASST_ID", 21, "QTR", "Q1", "COMPANY_ID", company, "FORM_NO", "24Q", "CREATE_DATE", new DateTime(2025, 7, 2));
            // Employee E is also paid 150000 with 15000 tax in May under a Q1 24Q return, on a
            // challan of 15000.
            Insert(dml, "TRN_DEDUCTEE_DETAILS", "DEDUCTEE_DETAIL_ID", "CHALLAN_ID", Challan(dml, return24Q1, 1, new DateTime(2025, 6, 7), "00041", 15000),
                "BASIC_INFO_ID", return24Q1, "SL_NO", 1, "PARTY_ID", dml.J_ExecSqlReturnScalar("SELECT EMPLOYEE_ID FROM MST_EMPLOYEE WHERE EMPLOYEE_PAN = 'ABCPE1111E'"),
                "PAYMENT_DATE", new DateTime(2025, 5, 31), "PAYMENT_AMOUNT", 150000.0, "TAX_AMOUNT", 15000.0, "TOTAL_AMOUNT", 15000.0, "SECTION_ID", 2, "PARTY_PAN", "ABCPE1111E");
            // Employee G has no rows in any return.
            Insert(dml, "MST_EMPLOYEE", "EMPLOYEE_ID", "COMPANY_ID", company, "EMPLOYEE_NAME", "Employee G", "EMPLOYEE_PAN", "ABCPG3333G", "DESIGNATION", "Clerk");
            // A second company with one deductee and no return.
            long other = Insert(dml, "MST_COMPANY", "COMPANY_ID", "COMPANY_NAME", "Bina Exports", "TAN_NO", "PNEB54321C", "STATE_ID", 19, "D_CATEGORY_ID", 2, "INACTIVE_FLAG", 0);
            Insert(dml, "MST_DEDUCTEE", "DEDUCTEE_ID", "COMPANY_ID", other, "DEDUCTEE_NAME", "Arun Agencies", "DEDUCTEE_PAN", "AAAPA4444A", "DEDUCTEE_CODE", "02");
            dml.Dispose();
            var tdsMan = new TdsMan();
            // Three log entries: the Q4 24Q file first, then the 26Q file twice; the later 26Q
            // entry must come first in the log.
            tdsMan.T_InsertFileGenerationData(return24Q4, Path.Combine(folder, "24Q_Q4.txt"), Convert.ToString(DateTime.Now), 1, 2, 3450000, 330000);
            tdsMan.T_InsertFileGenerationData(return26Q, Path.Combine(folder, "26Q_Q1.txt"), Convert.ToString(DateTime.Now), 2, 3, 450000, 4500);
            tdsMan.T_InsertFileGenerationData(return26Q, Path.Combine(folder, "26Q_Q1_revised.txt"), Convert.ToString(DateTime.Now), 2, 3, 450000, 4500);

            RptDialog dialog = OpenFromMenu("mnuAllDeductionSummary");
            Pick(dialog, "cmbCombo1", "2025-26");
            // One line per return, giving challans, their tax, rows, amount paid and total. The Q4
            // 24Q line sums both employees: 1800000 + 1650000 = 3450000 and 172500 + 157500 =
            // 330000.
            Assert.Equal(new[] { "Asha Traders MUMA12345B 24Q Q1 1 15000 1 150000 15000", "Asha Traders MUMA12345B 24Q Q4 1 330000 2 3450000 330000",
                                 "Asha Traders MUMA12345B 26Q Q1 2 4500 3 450000 4500" },
                PrintedRows(dialog, "COMPANY_NAME", "TAN_NO", "FORM_NO", "QTR", "NO_OF_CHALLAN", "TOT_TAX", "NO_OF_DEDUCTEE_RECORDS", "PAYMENT_AMOUNT", "TOTAL_AMOUNT"));

            dialog = OpenFromMenu("mnuEmployeeList");
            Pick(dialog, "cmbCombo1", Company);
            // Employee G is listed as well, even though he appears in no return.
            Assert.Equal(new[] { "Employee E ABCPE1111E", "Employee F ABCPF2222F", "Employee G ABCPG3333G" }, PrintedRows(dialog, "EMPLOYEE_NAME", "EMPLOYEE_PAN"));

            // The Deductee List's company may be left empty for the deductees of every company.
            dialog = OpenFromMenu("mnuDeducteeList");
            Pick(dialog, "cmbCombo1", Company);
            Assert.Equal(new[] { "Kiran Builders AAAPK1111K", "Lata Contractors AAAPL2222L", "Mohan Transport AAAPM3333M" }, PrintedRows(dialog, "DEDUCTEE_NAME", "DEDUCTEE_PAN"));
            // With the company left blank, the list holds the deductees of both companies, each
            // shown with its company.
            Pick(dialog, "cmbCombo1", "");
            Assert.Equal(new[] { "Arun Agencies Bina Exports", "Kiran Builders Asha Traders", "Lata Contractors Asha Traders", "Mohan Transport Asha Traders" },
                PrintedRows(dialog, "DEDUCTEE_NAME", "COMPANY_NAME"));

            dialog = OpenFromMenu("mnuCompanyDetails");
            Pick(dialog, "cmbCombo1", Company);
            Assert.Equal(new[] { "Asha Traders MUMA12345B 12 Market Road MANIPUR Central Government Ravi Shah Director MANIPUR" },
                PrintedRows(dialog, "COMPANY_NAME", "TAN_NO", "ADDRESS1", "STATE_NAME", "CATEGORY_DESCRIPTION", "PERSON_NAME", "DESIGNATION", "P_STATE_NAME"));

            // The log lists the files of the ticked forms and quarters of the ticked companies, newest first.
            dialog = OpenFromMenu("mnuRFileGenerationLog");
            // The year, the 26Q form and Q1 are chosen first; the company row is ticked only after
            // the quarter click has reloaded the company grid.
            Pick(dialog, "cmbCombo1", "2025-26");
            Tick(dialog, "clbListBox1", "Form 26Q (26Q)");
            Tick(dialog, "clbListBox2", "Q1");
            ((CheckedListBox)Field(dialog, "clbListBox2")).SelectedIndex = 0;   // the click that ticks it reloads the companies
            ((DataGridView)Field(dialog, "grdvDescription")).Rows[0].Cells[0].Value = true;
            // Both 26Q entries appear, the revised file first; the 24Q entry is filtered out by
            // the ticked form.
            Assert.Equal(new[] { "Asha Traders 26Q Q1 26Q_Q1_revised.txt 2 3 450000 4500", "Asha Traders 26Q Q1 26Q_Q1.txt 2 3 450000 4500" },
                PrintedRows(dialog, "COMPANY_NAME", "FORM_NO", "QTR", "INPUT_FILE_NAME", "NO_OF_CHALLAN", "NO_OF_DEDUCTEES", "TOT_AMT_PAID", "TOT_TDS"));

            // Salary & TDS Summary: the employees' deductee rows of the year, by the chosen period, beside their salary details' TDS.
            dialog = OpenFromMenu("mnuForm24QSDComparisionReport");
            Pick(dialog, "cmbCombo1", Company);
            Pick(dialog, "cmbCombo2", "2025-26");
            string[] columns = { "EMPLOYEE_NAME", "PERIOD", "PAYMENT_AMOUNT", "TOTAL_AMOUNT", "TOTAL_TDS_DEDUCTED" };
            // By year, E's two rows add up to 150000 + 1800000 = 1950000 paid and 15000 + 172500 =
            // 187500 tax, beside the 172500 from E's salary row; F shows 1650000, 157500 and
            // 157500.
            Assert.Equal(new[] { "Employee E 2025-26 1950000 187500 172500", "Employee F 2025-26 1650000 157500 157500" }, PrintedRows(dialog, columns));
            ((RadioButton)Field(dialog, "rbnSort2")).Checked = true;
            // By quarter, E's Q1 and Q4 rows are shown separately, each beside the same yearly
            // salary TDS.
            Assert.Equal(new[] { "Employee E Q1 150000 15000 172500", "Employee E Q4 1800000 172500 172500", "Employee F Q4 1650000 157500 157500" }, PrintedRows(dialog, columns));
            ((RadioButton)Field(dialog, "rbnSort1")).Checked = true;
            // By month, E's May and March rows and F's March row are shown.
            Assert.Equal(new[] { "Employee E May 150000 15000 172500", "Employee E Mar 1800000 172500 172500", "Employee F Mar 1650000 157500 157500" }, PrintedRows(dialog, columns));
            Assert.Empty(boxes.Texts);
        }

        [Fact]
        public void CorrectionStatementRecomputesTheSalaryTotalsOfTheSelectedBatchOnly()
        {
            // Two 24Q Q4 correction batches, each with an added salary row whose stored aggregate tax leaves out the cess.
            var dml = new DMLService();
            long company = dml.J_ReturnMaxValue("MST_COMPANY", "COMPANY_ID");
            var batches = new List<long>();
            // Two correction batches for Q4 24Q, each with its company row and one added salary
            // row.
            foreach (string receipt in new[] { "323456789012345", "423456789012345" })
            {
                long batch = Insert(dml, "COR_HDR_BATCH", "BATCH_HEADER_ID", "ASST_ID", 21, "FORM_NO", "24Q", "QTR", "Q4", "RECEIPT_NO", receipt);
                Insert(dml, "COR_TRN_COMPANY", "TRN_COMPANY_ID", "BATCH_HEADER_ID", batch, "COMPANY_ID", company, "COMPANY_NAME", "Asha Traders", "TAN_NO", "MUMA12345B",
                    "D_CATEGORY_ID", 1, "STATE_ID", 20, "P_STATE_ID", 20, "MINISTRY_ID", 0, "ADDRESS_CHANGE", 0, "P_ADDRESS_CHANGE", 0);
                // Each salary row stores 50000 tax, no surcharge and 2000 cess, but an aggregate
                // of only 50000.
                Insert(dml, "COR_TRN_SALARY_DETAILS", "TRN_SALARY_DETAILS_ID", "BATCH_HEADER_ID", batch, "SL_NO", 1, "EMPLOYEE_NAME", "Employee E", "EMPLOYEE_PAN", "ABCPE1111E",
                    "MODE", "A", "PAN_UPDATION_INDICATOR", 0, "TAX_TOTAL_INCOME", 50000.0, "SCHG_TOTAL_INCOME", 0.0, "ECESS_TOTAL_INCOME", 2000.0, "TAX_PAYABLE_AGGREGATE", 50000.0,
                    "TS_GS_SEC_17_1", 600000.0, "TS_GS_SEC_17_2", 0.0, "TS_GS_SEC_17_3", 0.0, "TS_GS_TOTAL", 600000.0);
                batches.Add(batch);
            }

            // The batch list, filled as the report grids are (nothing in this source fills it), with the first batch ticked.
            RptDialog dialog = OpenFromMenu("mnuRCorrectionStatement");
            // The second dimension of each empty array passed to J_PopulateGridView equals the
            // number of columns its query selects.
            DataGridView grid = (DataGridView)Field(dialog, "grdvDescription");
            ((ReportService)Field(dialog, "rptService")).J_PopulateGridView(grid,
                "SELECT COR_HDR_BATCH.BATCH_HEADER_ID, MST_ASSESSMENT.FA_YEAR, COR_HDR_BATCH.FORM_NO, COR_HDR_BATCH.QTR, COR_TRN_COMPANY.COMPANY_NAME, COR_TRN_COMPANY.TAN_NO, '1' AS TOTAL_CORRECTION" +
                " FROM COR_HDR_BATCH, MST_ASSESSMENT, COR_TRN_COMPANY WHERE COR_HDR_BATCH.ASST_ID = MST_ASSESSMENT.ASST_ID AND COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID" +
                " ORDER BY COR_HDR_BATCH.BATCH_HEADER_ID", new string[0, 7]);
            // Only the first batch is ticked, and it is also made the current row.
            grid.Rows[0].Cells[0].Value = true;
            grid.CurrentCell = grid.Rows[0].Cells[1];
            Print(dialog);
            Assert.Empty(boxes.Texts);

            // After printing, only the ticked batch's aggregate is recomputed, to 50000 + 0 + 2000
            // = 52000; the other batch keeps 50000.
            Assert.Equal(new[] { 52000.0, 50000.0 }, batches.Select(batch => Convert.ToDouble(dml.J_ExecSqlReturnScalarWithParameters(
                "SELECT TAX_PAYABLE_AGGREGATE FROM COR_TRN_SALARY_DETAILS WHERE BATCH_HEADER_ID = ?", batch))));
            dml.Dispose();
        }

        [Fact]
        public void CorrectionReturnReportPreviewsABatchWithAChallanAndNoDeducteeRows()
        {
            var dml = new DMLService();
            long batch = Insert(dml, "COR_HDR_BATCH", "BATCH_HEADER_ID", "ASST_ID", 21, "FORM_NO", "26Q", "QTR", "Q1", "RECEIPT_NO", "523456789012345");
            Insert(dml, "COR_TRN_COMPANY", "TRN_COMPANY_ID", "BATCH_HEADER_ID", batch, "COMPANY_NAME", "Asha Traders", "TAN_NO", "MUMA12345B",
                "D_CATEGORY_ID", 1, "STATE_ID", 20, "P_STATE_ID", 20, "MINISTRY_ID", 0, "ADDRESS_CHANGE", 0, "P_ADDRESS_CHANGE", 0);
            // A challan of 500 with no deductee rows under it.
            Insert(dml, "COR_TRN_CHALLAN", "TRN_CHALLAN_ID", "BATCH_HEADER_ID", batch, "SL_NO", 1, "BOOK_ENTRY", 0, "CHALLAN_NO", "00051", "TOT_TAX", 500.0);
            dml.Dispose();

            RptDialog dialog = OpenFromMenu("mnuReturnReportsCorrection");
            DataGridView grid = (DataGridView)Field(dialog, "grdvDescription");
            ((ReportService)Field(dialog, "rptService")).J_PopulateGridView(grid, "SELECT BATCH_HEADER_ID, FORM_NO FROM COR_HDR_BATCH", new string[0, 2]);
            // The only batch is ticked and printed.
            grid.Rows[0].Cells[0].Value = true;
            Print(dialog);
            Assert.Empty(boxes.Texts);
            // The batch previews in one landscape window without raising a message.
            Assert.Single(main.MdiChildren.OfType<RptPreviewRDLC_Landscape>());
        }

        [Fact]
        public void CertificateOfACorrectionBatchPreviewsTheTickedDeducteesOnly()
        {
            // A 26Q Q1 correction batch: one challan paid for two deductees of the return.
            var dml = new DMLService();
            long company = dml.J_ReturnMaxValue("MST_COMPANY", "COMPANY_ID");
            long batch = Insert(dml, "COR_HDR_BATCH", "BATCH_HEADER_ID", "ASST_ID", 21, "FORM_NO", "26Q", "QTR", "Q1", "RECEIPT_NO", "623456789012345");
            Insert(dml, "COR_TRN_COMPANY", "TRN_COMPANY_ID", "BATCH_HEADER_ID", batch, "COMPANY_ID", company, "COMPANY_NAME", "Asha Traders", "TAN_NO", "MUMA12345B", "STATE_ID", 20);
            long challan = Insert(dml, "COR_TRN_CHALLAN", "TRN_CHALLAN_ID", "BATCH_HEADER_ID", batch, "SL_NO", 1, "SECTION_ID", 12, "DEPOSIT_DATE", new DateTime(2025, 5, 7),
                "BSR_CODE", "0510032", "CHALLAN_NO", "00011", "BOOK_ENTRY", 0, "TOT_TAX", 3000.0);
            foreach (string pan in new[] { "AAAPK1111K", "AAAPL2222L" })
                Insert(dml, "COR_TRN_DEDUCTEE_DETAILS", "TRN_DEDUCTEE_DETAIL_ID", "BATCH_HEADER_ID", batch, "TRN_CHALLAN_ID", challan, "DEDUCTEE_NAME", "Party " + pan[4],
                    "DEDUCTEE_PAN", pan, "DEDUCTEE_CODE", "02", "SECTION_ID", 12, "TAX_DEPOSITED_AMOUNT", 1500.0);
            dml.Dispose();

            // The selections its lines read: the batch, the company and the parties of the return (as the certificate grid lists them), Kiran ticked.
            J_CommonService.J_ShowChildReportForm(main, J_Reports.CorCertForm16A26Q, "Form 16A [26Q]");
            RptDialog dialog = main.MdiChildren.OfType<RptDialog>().Last();
            // The dialog keeps the chosen batch in its private lngBasicInfoID, so the batch id is
            // set straight into that field.
            typeof(RptDialog).GetField("lngBasicInfoID", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, batch);
            // J_SetCombos receives the three combo labels that the certificate uses.
            typeof(RptDialog).GetMethod("J_SetCombos", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { new[] { "Financial Year", "Quarter", "Company" } });
            Pick(dialog, "cmbCombo3", Company);
            DataGridView grid = (DataGridView)Field(dialog, "grdvDescription");
            ((ReportService)Field(dialog, "rptService")).J_PopulateGridView(grid, "SELECT DEDUCTEE_ID, DEDUCTEE_NAME, DEDUCTEE_PAN FROM MST_DEDUCTEE ORDER BY DEDUCTEE_NAME", new string[0, 3]);
            // Rows are ordered by name, so row 0 is the AAAPK1111K party, and only that row is
            // ticked.
            grid.Rows[0].Cells[0].Value = true;
            Print(dialog);
            Assert.Empty(boxes.Texts);
            string page = main.MdiChildren.OfType<RptPreview>().Single().Controls.OfType<CrystalDecisions.Windows.Forms.CrystalReportViewer>().Single().Controls[0].Text;
            Assert.Contains("AAAPK1111K", page);
            // The second deductee of the batch is left out because it is not ticked.
            Assert.DoesNotContain("AAAPL2222L", page);
        }

        [Fact]
        public void LateDeductionReportOfAReturnTakesAPanWithoutAName()
        {
            // All three deductees of the return are deducted late, on 30 June.
            var dml = new DMLService();
            long basicInfo = dml.J_ReturnMaxValue("TRN_BASIC_INFO", "BASIC_INFO_ID");
            // A separate command with one positional parameter sets every row's deducted date to
            // 30 June 2025.
            using (IDbCommand command = dml.J_pCommand.Connection.CreateCommand())
            {
                command.CommandText = "UPDATE TRN_DEDUCTEE_DETAILS SET DEDUCTED_DATE = ?";
                IDbDataParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@DEDUCTED_DATE";
                parameter.Value = new DateTime(2025, 6, 30);
                command.Parameters.Add(parameter);
                command.ExecuteNonQuery();
            }
            dml.Dispose();

            // As the regular return's predict defaults prints it, with a PAN to search for and no name.
            RptDialog dialog = OpenFromMenu("mnuRChallanReport");
            // The sixth argument is a partial PAN with the name left blank; only AAAPL2222L, the
            // single PAN that holds it, must be received.
            dialog.PrintLateDeductionRegular_RDLC(basicInfo, "26Q", "Q1", "2025-26", "", "AAAPL", Company, "");
            Assert.Empty(boxes.Texts);
            Assert.Equal(new[] { "AAAPL2222L" }, Data(Previewed()).Rows.Cast<DataRow>().Select(r => Convert.ToString(r["DEDUCTEE_PAN"])));
        }

        [Fact]
        public void ShortDeductionReportOfAReturnComparesTheDepositWithTheRoundedTax()
        {
            // Normal rows at 1%: 100040 paid owes 1000 (1000.40 rounded) and 1000 is deposited;
            // 200000 paid owes 2000 and 1500 is deposited; 150000 paid owes and deposits 1500.
            var dml = new DMLService();
            long basicInfo = dml.J_ReturnMaxValue("TRN_BASIC_INFO", "BASIC_INFO_ID");
            // Every row is given reason id 12 before the amounts are changed.
            dml.J_ExecSql("UPDATE TRN_DEDUCTEE_DETAILS SET REASON_ID = 12");
            dml.J_ExecSqlWithParameters("UPDATE TRN_DEDUCTEE_DETAILS SET PAYMENT_AMOUNT = ? WHERE PARTY_PAN = ?", 100040.0, "AAAPK1111K");
            dml.J_ExecSqlWithParameters("UPDATE TRN_DEDUCTEE_DETAILS SET TAX_DEPOSITED_AMOUNT = ? WHERE PARTY_PAN = ?", 1500.0, "AAAPL2222L");
            dml.Dispose();

            RptDialog dialog = OpenFromMenu("mnuRChallanReport");
            dialog.PrintShortDeductionRegular_RDLC(basicInfo, "26Q", "Q1", "2025-26", 0, "", "", Company, "");
            Assert.Empty(boxes.Texts);
            // Only the second party falls short; ACTUAL_TAX_AMOUNT carries the 2000 owed, not the
            // 1500 deposited.
            Assert.Equal(new[] { "AAAPL2222L 2000" }, Data(Previewed()).Rows.Cast<DataRow>().Select(r => r["DEDUCTEE_PAN"] + " " + r["ACTUAL_TAX_AMOUNT"]));
        }

        // ---- driving the screens

        RptDialog OpenFromMenu(string menuItem)
        {
            ((ToolStripMenuItem)Field(main, menuItem)).PerformClick();
            // The newest RptDialog child is taken to be the one just opened.
            return main.MdiChildren.OfType<RptDialog>().Last();
        }

        RptPreviewRDLC Previewed()
        {
            // Single fails when no preview is open or when more than one is, so an earlier RDLC
            // preview must be closed before this is called again.
            return main.MdiChildren.OfType<RptPreviewRDLC>().Single();
        }

        /// <summary>
        /// The OK button is not public; clicking it runs the dialog's print path.
        /// </summary>
        static void Print(RptDialog dialog)
        {
            ((Button)Field(dialog, "BtnOK")).PerformClick();
        }

        /// <summary>Prints the dialog's report and gives its rows, each the values of the columns joined by spaces; the preview is closed.</summary>
        string[] PrintedRows(RptDialog dialog, params string[] columns)
        {
            Print(dialog);
            RptPreviewRDLC preview = Previewed();
            // The column values of each row are joined with spaces before the preview is closed.
            string[] rows = Data(preview).Rows.Cast<DataRow>().Select(r => string.Join(" ", columns.Select(c => Convert.ToString(r[c])))).ToArray();
            preview.Close();
            return rows;
        }

        static DataTable Data(RptPreviewRDLC preview)
        {
            // Only reports bound to exactly one data source can be read this way; the return
            // reports pick theirs by name instead.
            return (DataTable)preview.reportViewer1.LocalReport.DataSources.Single().Value;
        }

        static IEnumerable<string> Items(Form form, string combo)
        {
            return ((ComboBox)Field(form, combo)).Items.Cast<object>().Select(Convert.ToString);
        }

        static void Tick(Form form, string list, string text)
        {
            CheckedListBox box = (CheckedListBox)Field(form, list);
            // Every item is set, not just the match, so earlier ticks are cleared and only the
            // named item stays ticked; a name with no match leaves nothing ticked.
            for (int i = 0; i < box.Items.Count; i++) box.SetItemChecked(i, Convert.ToString(box.Items[i]) == text);
        }

        static void Pick(Form form, string combo, string text)
        {
            ComboBox box = (ComboBox)Field(form, combo);
            // Setting SelectedIndex raises the combo's selection events just as a user's pick
            // would.
            box.SelectedIndex = box.FindStringExact(text);
            // -1 means there was no exact match; the assert stops the test there instead of
            // letting it go on with nothing chosen.
            Assert.NotEqual(-1, box.SelectedIndex);
        }

        static object Field(object owner, string name)
        {
            // Looks up the field on the object's runtime type, public or not; a wrong name makes
            // GetField return null, and the call then throws a NullReferenceException.
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        static byte[] Render(RptPreviewRDLC preview)
        {
            string mime, encoding, extension;
            string[] streams;
            Warning[] warnings;
            // Renders the local report to PDF bytes; the mime type, encoding, extension, streams
            // and warnings are not used.
            return preview.reportViewer1.LocalReport.Render("PDF", null, out mime, out encoding, out extension, out streams, out warnings);
        }

        /// <summary>The text strings of a PDF's pages, in the order they are drawn.</summary>
        static List<string> PdfText(byte[] pdf)
        {
            var texts = new List<string>();
            var reader = new iTextSharp.text.pdf.PdfReader(pdf);
            for (int page = 1; page <= reader.NumberOfPages; page++)
            {
                // Each page's content stream is tokenised; Parse fills operands with one operator
                // and its operands and returns an empty list at the end of the stream.
                var parser = new iTextSharp.text.pdf.PdfContentParser(new iTextSharp.text.pdf.PrTokeniser(reader.GetPageContent(page)));
                var operands = new List<iTextSharp.text.pdf.PdfObject>();
                // Only string operands are kept, so the text comes out in drawing order and split
                // as the renderer split it.
                while (parser.Parse(operands).Count > 0)
                    texts.AddRange(operands.OfType<iTextSharp.text.pdf.PdfString>().Select(s => s.ToUnicodeString()));
            }
            return texts;
        }

        /// <summary>A signer's certificate and key in a PFX file, as a user's digital signature comes.</summary>
        static void WritePfx(string path, string password)
        {
            // Builds a 1024-bit RSA key pair and a self-signed certificate, with issuer and
            // subject the same name, valid from a day ago for one year.
            var generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(new SecureRandom(), 1024));
            AsymmetricCipherKeyPair keys = generator.GenerateKeyPair();
            var certificate = new X509V3CertificateGenerator();
            var name = new X509Name("CN=Ravi Shah,E=ravi@example.invalid");
            certificate.SetSerialNumber(BigInteger.One);
            certificate.SetIssuerDN(name);
            certificate.SetSubjectDN(name);
            certificate.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            certificate.SetNotAfter(DateTime.UtcNow.AddYears(1));
            certificate.SetPublicKey(keys.Public);
            // The certificate is signed with SHA-256 RSA using its own private key.
            X509Certificate signed = certificate.Generate(new Asn1SignatureFactory("SHA256WITHRSA", keys.Private));
            Pkcs12Store store = new Pkcs12StoreBuilder().Build();
            // Stores the key under the alias "signer" with a one-certificate chain; the password
            // protects the whole store.
            store.SetKeyEntry("signer", new AsymmetricKeyEntry(keys.Private), new[] { new X509CertificateEntry(signed) });
            using (FileStream file = File.Create(path))
                store.Save(file, password.ToCharArray(), new SecureRandom());
        }

        // ---- the database, in the shape the company master and the regular return screen store it

        void Seed()
        {
            var dml = new DMLService();
            // The company, using the name and TAN that Company spells out.
            long company = Insert(dml, "MST_COMPANY", "COMPANY_ID",
                "COMPANY_NAME", "Asha Traders", "TAN_NO", "MUMA12345B", "PAN_NO", "AAACA1234F", "ADDRESS1", "12 Market Road",
                "STATE_ID", 20, "PIN_CODE", "400001", "PERSON_NAME", "Ravi Shah", "DESIGNATION", "Director",
                "D_CATEGORY_ID", 1, "P_STATE_ID", 20, "INACTIVE_FLAG", 0);
            // The 26Q return for Q1, with a receipt number and no address changes.
            long basicInfo = Insert(dml, "TRN_BASIC_INFO", "BASIC_INFO_ID",
                "ASST_ID", 21, "QTR", "Q1", "COMPANY_ID", company, "FORM_NO", "26Q", "RECEIPT_NO", "123456789012345",
                "ADDRESS_CHANGE", 0, "P_ADDRESS_CHANGE", 0, "CREATE_DATE", new DateTime(2025, 7, 1));
            // The return's own copy of the company details.
            Insert(dml, "TRN_COMPANY_INFO", "COMPANY_INFO_ID",
                "BASIC_INFO_ID", basicInfo, "COMPANY_ID", company, "ASST_ID", 21, "TAN_NO", "MUMA12345B", "PAN_NO", "AAACA1234F",
                "COMPANY_NAME", "Asha Traders", "D_CATEGORY_ID", 1, "ADDRESS1", "12 Market Road", "STATE_ID", 20, "PIN_CODE", "400001",
                "PERSON_NAME", "Ravi Shah", "DESIGNATION", "Director", "P_STATE_ID", 20, "MINISTRY_ID", 0);
            long challan1 = Challan(dml, basicInfo, 1, new DateTime(2025, 5, 7), "00011", 3000);
            long challan2 = Challan(dml, basicInfo, 2, new DateTime(2025, 6, 6), "00012", 1500);
            // The first challan carries two rows, 1000 + 2000, which match its 3000; the second
            // carries one 1500 row.
            Deductee(dml, company, basicInfo, challan1, 1, "Kiran Builders", "AAAPK1111K", new DateTime(2025, 4, 10), 100000, 1000);
            Deductee(dml, company, basicInfo, challan1, 2, "Lata Contractors", "AAAPL2222L", new DateTime(2025, 4, 20), 200000, 2000);
            Deductee(dml, company, basicInfo, challan2, 1, "Mohan Transport", "AAAPM3333M", new DateTime(2025, 5, 15), 150000, 1500);
            dml.Dispose();
        }

        static long Challan(DMLService dml, long basicInfo, int slNo, DateTime deposited, string challanNo, double tax)
        {
            // TDS, TOT_TAX and CTRL_TOT_TAX all take the tax, and every other amount is zero.
            return Insert(dml, "TRN_CHALLAN", "CHALLAN_ID",
                "BASIC_INFO_ID", basicInfo, "SL_NO", slNo, "SECTION_ID", 0, "DEPOSIT_DATE", deposited, "BSR_CODE", "0510032",
                "CHALLAN_NO", challanNo, "TRANSFER_VOUCHER_NO", "", "CHEQUE_NO", "", "TDS", tax, "SURCHARGE", 0.0, "EDUCATION_CESS", 0.0,
                "INTEREST", 0.0, "OTHERS", 0.0, "TOT_TAX", tax, "INTEREST_ALLOCATED", 0.0, "OTHERS_ALLOCATED", 0.0, "REMARKS", "",
                "BOOK_ENTRY", 0, "LATE_FEE", 0.0, "MINOR_HEAD_ID", 1, "CTRL_TOT_TAX", tax);
        }

        static void Deductee(DMLService dml, long company, long basicInfo, long challan, int slNo, string name, string pan, DateTime paid, double amount, double tax)
        {
            // Each call adds a new party master, so reusing a PAN would create a second master.
            long party = Insert(dml, "MST_DEDUCTEE", "DEDUCTEE_ID",
                "COMPANY_ID", company, "DEDUCTEE_NAME", name, "DEDUCTEE_PAN", pan, "DEDUCTEE_CODE", "02", "ADDRESS1", "Pune", "STATE_ID", 20);
            // Every row is paid and deducted on the same date at 1% under section id 12; tax,
            // total and deposit are all equal.
            Insert(dml, "TRN_DEDUCTEE_DETAILS", "DEDUCTEE_DETAIL_ID",
                "CHALLAN_ID", challan, "BASIC_INFO_ID", basicInfo, "SL_NO", slNo, "PARTY_ID", party, "PAYMENT_DATE", paid, "DEDUCTED_DATE", paid,
                "PAYMENT_AMOUNT", amount, "RATE", 1.0, "TAX_AMOUNT", tax, "SURCHARGE_AMOUNT", 0.0, "CESS_AMOUNT", 0.0, "TOTAL_AMOUNT", tax,
                "TAX_DEPOSITED_AMOUNT", tax, "SECTION_ID", 12, "PARTY_PAN", pan, "PARTY_NAME", name, "DEDUCTEE_CODE", "02");
        }

        internal static long Insert(DMLService dml, string table, string idColumn, params object[] namesAndValues)
        {
            // A new command on the service's connection, so J_pCommand and its parameters stay
            // untouched.
            using (IDbCommand command = dml.J_pCommand.Connection.CreateCommand())
            {
                var names = new List<string>();
                // Arguments alternate between column name and value; an odd count throws at
                // namesAndValues[i + 1].
                for (int i = 0; i < namesAndValues.Length; i += 2)
                {
                    names.Add((string)namesAndValues[i]);
                    IDbDataParameter parameter = command.CreateParameter();
                    parameter.ParameterName = "@" + namesAndValues[i];
                    parameter.Value = namesAndValues[i + 1];
                    command.Parameters.Add(parameter);
                }
                // The text uses positional ? placeholders, so the parameters must be added in
                // column order; both follow the order of the arguments.
                command.CommandText = "INSERT INTO " + table + " (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", names.Select(n => "?")) + ")";
                command.ExecuteNonQuery();
            }
            // The new id is read back as the column's largest value, which is the new row's id
            // only while ids grow with each insert.
            return dml.J_ReturnMaxValue(table, idColumn);
        }

    }
}
