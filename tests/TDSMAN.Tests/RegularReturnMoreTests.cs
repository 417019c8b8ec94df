using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TDSMAN.Classes;
using TDSMAN.FormRpt;
using TDSMAN.FormRptRDLC;
using TDSMAN.FormTrn;
using Xunit;

namespace TDSMAN.Tests
{
    /// <summary>
    /// The regular return screen's Form 27Q deductee rows and its error-file jobs (view, analyse,
    /// export to CSV), on the set-up of <see cref="RegularReturnTests"/>.
    /// </summary>
    public class RegularReturnMoreTests
    {
        [Fact]
        public void A27QRowOfANonResidentIsSavedAndWrittenToTheTextFile()
        {
            using (var screen = new ReturnScreen("mnuTForm27Q"))
            {
                screen.EnterChallans();
                screen.AddChallan("15/05/2024", "0510308", "22345", "4000");
                screen.EnterDeductees(0);
                screen.Get<Control>("txtDeducteeName").Text = "John Smith";
                screen.Get<Control>("txtDeducteePAN").Text = "ABCPS1234K";
                screen.Get<ComboBox>("cmbDeducteeCode").Text = "02-NonCompany";
                screen.Get<ComboBox>("cmbDDSection").Text = "195";
                screen.Get<Control>("mskDeducteeDate").Text = "10/05/2024";
                screen.Get<Control>("txtDeducteeAmountOfPayment").Text = "20000";
                screen.Get<Control>("txtDeducteeRate").Text = "20";
                screen.Get<Control>("mskDeductedDate").Text = "10/05/2024";
                screen.Get<ComboBox>("cmbCountry").Text = "UNITED KINGDOM 44";
                screen.Get<ComboBox>("cmbRemittance").Text = "INTEREST PAYMENT 16";
                screen.Get<ComboBox>("cmbOptingOutOf115BAC").Text = "No";
                screen.Form.BtnSave.PerformClick();
                Application.DoEvents();

                DataRow row = screen.Row("SELECT T.COUNTRY_ID, T.REMITTANCE_ID, T.TAX_DEPOSITED_AMOUNT, B.FORM_NO FROM TRN_DEDUCTEE_DETAILS T INNER JOIN TRN_BASIC_INFO B ON T.BASIC_INFO_ID = B.BASIC_INFO_ID");
                Assert.Equal(new object[] { 44L, 16L, 4000.0, "27Q" }, new object[] { Convert.ToInt64(row["COUNTRY_ID"]), Convert.ToInt64(row["REMITTANCE_ID"]), Convert.ToDouble(row["TAX_DEPOSITED_AMOUNT"]), row["FORM_NO"] });
                screen.BackToChallans();

                screen.GenerateReturn();
                string file = screen.Get<Control>("txtTextFilePath").Text;
                Assert.True(File.Exists(file), string.Join(" | ", screen.Boxes.Texts));
                string[][] lines = File.ReadAllLines(file).Select(l => l.Split('^')).ToArray();
                Assert.Equal(new[] { "FH", "BH", "CD", "DD" }, lines.Select(l => l[1]).ToArray());
                Assert.Equal(new[] { "1", "27Q", "4000.00" }, new[] { lines[1][3], lines[1][4], lines[1][46] });
                Assert.Equal(new[] { "1", "22345", "4000.00" }, new[] { lines[2][4], lines[2][11], lines[2][21] });
                // The row: challan serial, row serial, PAN, name, tax deposited, amount paid, rate.
                Assert.Equal(new[] { "1", "1", "ABCPS1234K", "John Smith", "4000.00", "20000.00", "20.0000" }, new[] { lines[3][3], lines[3][4], lines[3][9], lines[3][12], lines[3][18], lines[3][21], lines[3][25] });
            }
        }

        [Fact]
        public void A27QLotteryRowOfAnEarlierYearIsSaved()
        {
            using (var screen = new ReturnScreen("mnuTForm27Q"))
            {
                // Winnings from lottery (194B) are taxed in every year, not only from July 2023.
                screen.ChooseReturn("2022-23", "Q4");
                screen.EnterChallans();
                screen.AddChallan("07/03/2023", "0510308", "22345", "3000");
                screen.EnterDeductees(0);
                screen.Get<Control>("txtDeducteeName").Text = "John Smith";
                screen.Get<Control>("txtDeducteePAN").Text = "ABCPS1234K";
                screen.Get<ComboBox>("cmbDeducteeCode").Text = "02-NonCompany";
                screen.Get<ComboBox>("cmbDDSection").Text = "194B";
                screen.Get<Control>("mskDeducteeDate").Text = "10/02/2023";
                screen.Get<Control>("txtDeducteeAmountOfPayment").Text = "10000";
                screen.Get<Control>("txtDeducteeRate").Text = "30";
                screen.Get<Control>("mskDeductedDate").Text = "10/02/2023";
                screen.Get<ComboBox>("cmbCountry").Text = "UNITED KINGDOM 44";
                screen.Get<ComboBox>("cmbRemittance").Text = "INTEREST PAYMENT 16";
                screen.Get<ComboBox>("cmbOptingOutOf115BAC").Text = "No";
                screen.Form.BtnSave.PerformClick();
                Application.DoEvents();

                Assert.Equal(3000.0, screen.Scalar("SELECT TAX_DEPOSITED_AMOUNT FROM TRN_DEDUCTEE_DETAILS"));
            }
        }

        [Fact]
        public void YesToPredictDefaultsPreviewsTheLateDeductionAndLatePaymentOfTheReturn()
        {
            // These boxes answer every question Yes, the offer to predict defaults among them, in
            // place of the screen's own, up to the end (closing the main window asks too).
            using (var boxes = new MessageBoxes())
            using (var screen = new ReturnScreen())
            {
                screen.Boxes.Dispose();
                screen.Get<ComboBox>("cmbFinancialYear").Text = "2025-26";
                screen.Get<ComboBox>("cmbQuarter").Text = "Q2";
                Application.DoEvents();
                screen.EnterChallans();
                screen.AddChallan("20/09/2025", "0510308", "12345", "1000");
                screen.EnterDeductees(0);
                // Paid on 10/07/2025 and deducted on 10/08/2025 (late deduction); the tax was due by
                // 07/09/2025 and deposited on 20/09/2025 (late payment).
                screen.AddDeductee("Ravi Kumar", "ABCPK1234F", "194C", "10/07/2025", "50000", "1");
                screen.SelectRow("dgcViewDeductee", 0);
                screen.Form.BtnEdit.PerformClick();
                screen.Get<Control>("mskDeductedDate").Text = "10/08/2025";
                screen.Form.BtnSave.PerformClick();
                Application.DoEvents();
                screen.BackToChallans();

                screen.GenerateReturn();
                Assert.Equal("", screen.Get<Control>("txtTextFilePath").Text);
                // Only the short deduction report, which finds no row, says so.
                Assert.Equal(new[] { "Record not found.\nPreview not available" }, boxes.Texts.SkipWhile(t => !t.StartsWith("This return is having potential defaults")).Skip(1));

                RptPreviewRDLC[] previews = screen.Main.MdiChildren.OfType<RptPreviewRDLC>().ToArray();
                Assert.Equal(2, previews.Length);
                Func<string, DataRow> row = report => ((DataTable)previews.Single(p => p.reportViewer1.LocalReport.ReportPath.EndsWith(report)).reportViewer1.LocalReport.DataSources.Single().Value).Rows.Cast<DataRow>().Single();
                DataRow late = row("crLateDeduction.rdlc");
                Assert.Equal(new object[] { "ABCPK1234F", new DateTime(2025, 7, 10), new DateTime(2025, 8, 10) }, new[] { late["DEDUCTEE_PAN"], late["PAYMENT_DATE"], late["DEDUCTED_DATE"] });
                DataRow payment = row("crLatePayment.rdlc");
                Assert.Equal(new object[] { "ABCPK1234F", new DateTime(2025, 8, 10), new DateTime(2025, 9, 20) }, new[] { payment["DEDUCTEE_PAN"], payment["DEDUCTED_DATE"], payment["CHALLAN_DEPOSIT_DATE"] });

                // The late fine's text objects: the last date, the days of delay, the fee (200 a day,
                // at most the 500 deducted), the fee paid, the fee payable and the filing date.
                int days = (DateTime.Today - new DateTime(2025, 10, 31)).Days;
                string fee = Math.Min(200.0 * days, 500).ToString("0.00");
                string[] fine = screen.Main.MdiChildren.OfType<RptPreview>().Single().Controls.OfType<CrystalDecisions.Windows.Forms.CrystalReportViewer>().Single().Controls[0].Text.Split('\n').Select(l => l.Trim()).ToArray();
                Assert.Equal(new[] { "31/10/2025", days.ToString(), fee, "0.00", fee, DateTime.Today.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) }, fine.SkipWhile(l => l != "31/10/2025").Take(6));
            }
        }

        [Fact]
        public void AnErrorFileIsViewedAnalysedAndExportedToCsv()
        {
            using (var screen = new ReturnScreen())
            {
                // What the validation run leaves (the department's utility is not here): the output
                // folder in the generation log, and the utility's error file named after the first
                // seven characters of the input file (at the path as the screen joins it), one line
                // holding its table: the header row, then a row per error whose last cell is the
                // error code (ten characters), a space and the description, as the screen splits it.
                string name;
                string output = GenerateReturnWithOutputFolder(screen, out name);
                string[][] errors =
                {
                    new[] { "Line No", "Record Type", "Statement Type", "Field Name", "Challan Details Record No", "Deductee Details Record No", "Error Code and Description" },
                    new[] { "3", "Challan", "Regular", "Bank Challan No", "1", "", "E-00000001 Challan No, not found" },
                    new[] { "4", "Deductee", "Regular", "Deductee PAN", "1", "1", "E-00000002 PAN not valid" },
                };
                File.WriteAllText(output + "\\" + name + "err.html", "<HTML><BODY><TABLE>" + string.Concat(errors.Select((r, i) => "<TR>" + string.Concat(r.Select(c => i == 0 ? "<TH>" + c + "</TH>" : "<TD>" + c + "</TD>")) + "</TR>")) + "</TABLE></BODY></HTML>");

                // View: the error file is shown on the generation tab in place of the entry buttons.
                screen.Call("mnuViewStatusErr_Click");
                Assert.True(screen.Get<Control>("grpViewErrors").Visible);
                Assert.False(screen.Get<Control>("btnChallanDeducteeEntry").Visible);
                screen.Call("btnErrorViewClose_Click");

                // Analyse: one grid row per error, with its record type, record numbers and description.
                screen.Call("mnuAnalyzeErr_Click");
                DataGridView grid = screen.Grid("dgvShowErrFile");
                Assert.Same(screen.Get<TabPage>("tbpAnalyzeError"), screen.Get<TabControl>("tbcCompany").SelectedTab);
                Assert.Equal(new[] { "3|CHALLAN|BANK CHALLAN NO|1||CHALLAN NO, NOT FOUND", "4|DEDUCTEE|DEDUCTEE PAN|1|1|PAN NOT VALID" },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", new[] { 1, 2, 4, 5, 6, 8 }.Select(c => Convert.ToString(r.Cells[c].Value)))).ToArray());

                // Export: into the folder chosen in the folder dialog, a CSV file of the errors.
                string csvFolder = Path.Combine(output, "csv");
                Directory.CreateDirectory(csvFolder);
                using (new FolderDialogAnswer(csvFolder))
                    screen.Call("mnuExport_Click");
                Assert.Contains("Export completed", screen.Boxes.Texts);
                string[] csv = File.ReadAllLines(Directory.GetFiles(csvFolder, "*.csv").Single());
                Assert.Equal(new[] { "SERIAL NO,LINE NO,RECORD TYPE,STATEMENT TYPE,FIELD NAME,CD NO,DD/SD NO,ERROR DESCRIPTION,", "3,CHALLAN,REGULAR,BANK CHALLAN NO,1,,\"CHALLAN NO, NOT FOUND\",", "4,DEDUCTEE,REGULAR,DEDUCTEE PAN,1,1,PAN NOT VALID," },
                    new[] { csv[0], csv[1].Substring(csv[1].IndexOf(',') + 1), csv[2].Substring(csv[2].IndexOf(',') + 1) });
            }
        }

        [Fact]
        public void AnErrorFileWithLowercaseHeaderCellsIsAnalysedFromItsFirstError()
        {
            using (var screen = new ReturnScreen())
            {
                // The error file of the test above, its header row in lowercase cells.
                string name;
                string output = GenerateReturnWithOutputFolder(screen, out name);
                string header = string.Concat(new[] { "Line No", "Record Type", "Statement Type", "Field Name", "CD No", "DD No", "Error" }.Select(c => "<th>" + c + "</th>"));
                Func<string, string> row = line => "<tr>" + string.Concat(new[] { line, "Deductee", "Regular", "Deductee PAN", "1", "1", "E-00000002 PAN not valid" }.Select(c => "<td>" + c + "</td>")) + "</tr>";
                File.WriteAllText(output + "\\" + name + "err.html", "<html><body><table><tr>" + header + "</tr>" + row("3") + row("4") + "</table></body></html>");

                // Analyse: both errors, the first one too.
                screen.Call("mnuAnalyzeErr_Click");
                Assert.Equal(new[] { "3", "4" }, screen.Grid("dgvShowErrFile").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)).ToArray());
            }
        }

        /// <summary>
        /// Generates a 26Q return of one challan and one deductee row, points its generation log at
        /// a new output folder and gives the first seven characters of its input file name, which
        /// name the utility's error file.
        /// </summary>
        static string GenerateReturnWithOutputFolder(ReturnScreen screen, out string name)
        {
            // The scratch tables' names, as the start sets them for machine 1.
            TDSMAN.Classes.TDSMAN.T_MACHINE_ID = 1;
            TDSMAN.Classes.TDSMAN.SET_TEMP_TABLES();
            // The file creation path as the registration stores it (the main window reads it).
            TDSMAN.Classes.TDSMAN.T_TempFileCreationPath = Path.Combine(Path.GetTempPath(), "tdsman-" + Guid.NewGuid().ToString("N"));
            screen.EnterChallans();
            screen.AddChallan("15/05/2024", "0510308", "12345", "1000");
            screen.EnterDeductees(0);
            screen.AddDeductee("Ravi Kumar", "ABCPK1234F", "194C", "10/05/2024", "50000", "1");
            screen.BackToChallans();
            screen.GenerateReturn();

            string output = Path.Combine(Path.GetDirectoryName(screen.Get<Control>("txtTextFilePath").Text), "output");
            Directory.CreateDirectory(output);
            using (var dml = new DMLService())
            {
                IDbCommand command = dml.J_pCommand;
                IDbDataParameter parameter = command.CreateParameter();
                parameter.Value = output;
                command.Parameters.Add(parameter);
                Assert.True(dml.J_ExecSql(command, "UPDATE TRN_FILE_GENERATION_LOG SET OUTPUT_FILE_PATH = ?"));
                command.Parameters.Clear();
            }
            name = ((string)screen.Scalar("SELECT INPUT_FILE_NAME FROM TRN_FILE_GENERATION_LOG")).Substring(0, 7);
            return output;
        }

        [Fact]
        public void AQ4ReturnOf24QOf2016_17FindsTheShortDeductionOfASalaryWithARebate()
        {
            using (var screen = new ReturnScreen("mnuTForm24Q"))
            {
                TDSMAN.Classes.TDSMAN.T_MACHINE_ID = 1;
                TDSMAN.Classes.TDSMAN.SET_TEMP_TABLES();
                screen.ChooseReturn("2016-17", "Q4");
                screen.EnterChallans();
                screen.AddChallan("07/03/2017", "0510308", "32345", "9000");
                screen.EnterDeductees(0);
                screen.AddDeductee("Meena Rao", "ABCPR1234E", "192B", "28/02/2017", "300000", "2");
                screen.BackToChallans();

                // The employee's category as the employee master stores it, and that year's slabs
                // (assessment id 12): 10% from 2,50,000, a rebate of up to 2,000 and 3% cess. On
                // 3,00,000: 5,000 less 2,000, plus 90 cess, is 3,090 due; the salary row holds the
                // rebate and 2,090 deducted, so 1,000 is short.
                using (var dml = new DMLService())
                {
                    Assert.True(dml.J_ExecSql("UPDATE MST_EMPLOYEE SET CATEGORY = 'G'"));
                    ReportTests.Insert(dml, "MST_INCOME_TAX_SLAB", "TAX_SLAB_ID", "TAX_SLAB_ID", 101, "ASST_ID", 12, "CATEGORY", "G", "SECTION_115BAC_FLAG", 0, "INCOME_FROM", 0, "INCOME_TO", 250000, "TAX_RATE", 0, "SECTION_115BAC_MARGINAL_RELIEF", 0);
                    ReportTests.Insert(dml, "MST_INCOME_TAX_SLAB", "TAX_SLAB_ID", "TAX_SLAB_ID", 102, "ASST_ID", 12, "CATEGORY", "G", "SECTION_115BAC_FLAG", 0, "INCOME_FROM", 250000, "INCOME_TO", 500000, "TAX_RATE", 10, "SECTION_115BAC_MARGINAL_RELIEF", 0);
                    ReportTests.Insert(dml, "TRN_SALARY_DETAILS", "SALARY_DETAILS_ID",
                        "BASIC_INFO_ID", screen.Scalar("SELECT BASIC_INFO_ID FROM TRN_BASIC_INFO"), "EMPLOYEE_ID", screen.Scalar("SELECT EMPLOYEE_ID FROM MST_EMPLOYEE"),
                        "SL_NO", 1, "TOTAL_INCOME", 300000.0, "US_89_LESS", 0.0, "REBATE_US_87A_AMOUNT", 2000.0, "TOTAL_TAX_DEDUCTED_AMOUNT", 2090.0,
                        "PREVIOUS_TAX_DEDUCTED_TOTAL", 0.0, "SUPER_ANN_TAX", 0.0, "TDS_US_192_2B_AMOUNT", 0.0, "SECTION_115BAC_FLAG", 0.0);
                }

                screen.GenerateReturn();
                Assert.Equal(1000.0, Convert.ToDouble(screen.Scalar("SELECT SHORT_DEDUCTION_AMOUNT FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_PREDICT_SHORT_DED_SD)));
            }
        }
    }

    /// <summary>
    /// Chooses the given folder in the folder dialog the program opens, from a timer on the test's
    /// own thread, and presses its OK button.
    /// </summary>
    sealed class FolderDialogAnswer : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 50 };

        public FolderDialogAnswer(string folder)
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    FolderBrowserDialog dialog = open.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(open) as FolderBrowserDialog;
                    if (dialog == null) continue;
                    typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, folder);
                    ((Button)typeof(FolderBrowserDialog).GetField("okButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
                    return;
                }
            };
            timer.Start();
        }

        public void Dispose() { timer.Dispose(); }
    }
}
