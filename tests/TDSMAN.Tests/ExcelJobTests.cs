/*
 * Drives the Excel-related screens end to end on a fresh database. The Form 3CD screen is tested
 * through workbook, CSV and print output, the e-mail id importer through its validate-then-import
 * cycle, and the transaction import engine through its validation, error-sheet and insert steps.
 * Reflection helpers reach private menu items, controls, fields and handlers. MessageBoxes
 * collects the boxes shown, and its texts serve both as assertion messages and as checks that
 * nothing was shown. Scalar and Exec run parameterised SQL through a DMLService command to seed
 * and inspect rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using TDSMAN.Classes;
using TDSMAN.FormSys;
using TDSMAN.FormTrn;
using Xunit;
using TdsMan = TDSMAN.Classes.TDSMAN;

namespace TDSMAN.Tests
{
    public class ExcelJobTests
    {
        // ------------------------------------------------------------ set-up

        /// <summary>Program.Main's set-up on a fresh database (its folder).</summary>
        static string Setup()
        {
            // The order matters: the database exists before the machine id and setup are read, and
            // the temp tables come last.
            string folder = TestDatabase.Create();
            var tds = new TdsMan();
            tds.GetMachineID();
            tds.GetSetup();
            TdsMan.SET_TEMP_TABLES();
            return folder;
        }

        /// <summary>The set-up, then the main window.</summary>
        static mdiTDSMAN OpenMain(out string folder)
        {
            folder = Setup();
            var main = new mdiTDSMAN();
            // The window is also stored in J_Var.frmMain, so code reaching the main window through
            // that global gets this instance.
            J_Var.frmMain = main;
            main.Show();
            return main;
        }

        static T ClickMenu<T>(mdiTDSMAN main, string item) where T : Form
        {
            ((ToolStripMenuItem)typeof(mdiTDSMAN).GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).PerformClick();
            return main.MdiChildren.OfType<T>().Single();
        }

        static object Field(Form form, string name)
        {
            // The loop walks from the form's own type up through its base types until a field with
            // the name is found. A name that exists nowhere ends in an exception once the walk
            // runs past object.
            for (Type type = form.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null) return field.GetValue(form);
            }
        }

        static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        static void Click(Form form, string handler)
        {
            // Event handlers are invoked directly, with a null sender and EventArgs.Empty.
            Call(form, handler, null, EventArgs.Empty);
        }

        /// <summary>Runs SQL with its values as parameters @p0, @p1, ...; the first column of the first row.</summary>
        static object Scalar(string sql, params object[] values)
        {
            // The DMLService is disposed after each call. Values are passed as typed parameters,
            // so a DateTime reaches the database as a date and not as text.
            using (var dml = new DMLService())
            {
                IDbCommand command = dml.J_pCommand;
                for (int i = 0; i < values.Length; i++)
                {
                    IDbDataParameter p = command.CreateParameter();
                    p.ParameterName = "@p" + i;
                    p.Value = values[i];
                    command.Parameters.Add(p);
                }
                command.CommandText = sql;
                return command.ExecuteScalar();
            }
        }

        static void Exec(string sql, params object[] values)
        {
            Scalar(sql, values);
        }

        static int Company(string name, string tan)
        {
            Exec("INSERT INTO MST_COMPANY (COMPANY_NAME, TAN_NO, INACTIVE_FLAG) VALUES (@p0, @p1, 0)", name, tan);
            // The new company's id is taken as MAX(COMPANY_ID), which relies on ids only
            // increasing on the fresh database.
            return Convert.ToInt32(Scalar("SELECT MAX(COMPANY_ID) FROM MST_COMPANY"));
        }


        static ISheet Sheet(string workbook, string name)
        {
            using (var file = File.OpenRead(workbook))
                return WorkbookFactory.Create(file).GetSheet(name);
        }

        static List<string> Column(ISheet sheet, string header)
        {
            // Headers come from row 0. An unknown header fails with the list of the headers that
            // were found.
            var names = sheet.GetRow(0).Cells.Select(c => c.ToString()).ToList();
            int column = names.IndexOf(header);
            Assert.True(column >= 0, header + " not in " + string.Join(",", names));
            var values = new List<string>();
            for (int r = 1; r <= sheet.LastRowNum; r++)
                values.Add(Convert.ToString(sheet.GetRow(r)?.GetCell(column)));
            return values;
        }

        // ------------------------------------------------------------ Form 3CD

        [Fact]
        public void Form3CDWorkbookHoldsTheCompanysDeductionsAndTheCsvFolderItsFiles()
        {
            using (var main = OpenMain(out string folder))
            using (var boxes = new MessageBoxes())
            {
                // The challan and deductee rows refer to BASIC_INFO_ID 1 and deductee ids 1 and 2,
                // which are the first ids on the fresh database.
                int company = Company("Sunrise Traders", "MUMS12345B");
                Exec("INSERT INTO MST_DEDUCTEE (COMPANY_ID, DEDUCTEE_NAME, DEDUCTEE_PAN) VALUES (@p0, @p1, @p2)", company, "Asha Rao", "ABCPR1234K");
                Exec("INSERT INTO MST_DEDUCTEE (COMPANY_ID, DEDUCTEE_NAME, DEDUCTEE_PAN) VALUES (@p0, @p1, @p2)", company, "Vikram Shah", "ABCPS5678L");
                Exec("INSERT INTO TRN_BASIC_INFO (ASST_ID, COMPANY_ID, FORM_NO, QTR, RETURN_LAST_DATE, DATE_OF_FILING) VALUES (21, @p0, '26Q', 'Q1', @p1, @p2)",
                     company, new DateTime(2025, 7, 31), new DateTime(2025, 7, 20));
                Exec("INSERT INTO TRN_CHALLAN (BASIC_INFO_ID, DEPOSIT_DATE, TDS, TOT_TAX, INTEREST_ALLOCATED) VALUES (1, @p0, 3000, 3000, 150)", new DateTime(2025, 6, 7));
                Exec("INSERT INTO TRN_DEDUCTEE_DETAILS (BASIC_INFO_ID, CHALLAN_ID, PARTY_ID, SECTION_ID, PAYMENT_DATE, DEDUCTED_DATE, PAYMENT_AMOUNT, RATE, TAX_AMOUNT, TOTAL_AMOUNT, TAX_DEPOSITED_AMOUNT) VALUES (1, 1, 1, 8, @p0, @p1, 12345, 10, 1234.5, 1234.5, 1234.5)", new DateTime(2025, 5, 10), new DateTime(2025, 5, 10));
                Exec("INSERT INTO TRN_DEDUCTEE_DETAILS (BASIC_INFO_ID, CHALLAN_ID, PARTY_ID, SECTION_ID, PAYMENT_DATE, DEDUCTED_DATE, PAYMENT_AMOUNT, RATE, TAX_AMOUNT, TOTAL_AMOUNT, TAX_DEPOSITED_AMOUNT) VALUES (1, 1, 2, 8, @p0, @p1, 17655, 10, 1765.5, 1765.5, 1765.5)", new DateTime(2025, 5, 20), new DateTime(2025, 5, 20));

                var screen = ClickMenu<Trn3CDReport>(main, "mnuForm3CDTDSSection");
                var year = (ComboBox)Field(screen, "cmbFinancialYear");
                var companies = (ComboBox)Field(screen, "cmbCompany");
                // The year is chosen by its display text. The company is chosen by index, and
                // choosing it fills the return grid.
                year.SelectedIndex = year.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf("2025-26");
                companies.SelectedIndex = 1;
                Assert.Equal(1, ((DataGridView)Field(screen, "dgvReturnDetails")).RowCount);

                ((TextBox)Field(screen, "txtExcelPath")).Text = folder;
                Click(screen, "btnGoPrint_Click");
                // The workbook is named from the company's TAN, the year and a _3CD suffix, and is
                // written to the chosen folder.
                string workbook = Path.Combine(folder, "MUMS12345B_2025-26_3CD.XLSX");
                Assert.True(File.Exists(workbook), boxes.All);
                ISheet details = Sheet(workbook, "DETAILS");
                Assert.Equal(new[] { "12345", "17655" }, Column(details, "PAYMENT_AMOUNT"));
                Assert.Equal(new[] { "Asha Rao", "Vikram Shah" }, Column(details, "DEDUCTEE_NAME"));
                // The summary total is the sum of the two payments: 12,345 + 17,655 = 30,000. The
                // interest sheet shows the challan's INTEREST_ALLOCATED.
                Assert.Equal(new[] { "30000" }, Column(Sheet(workbook, "SUMMARY"), "TOTAL_AMOUNT"));
                Assert.Equal(new[] { "150" }, Column(Sheet(workbook, "INTEREST PAID"), "INTEREST_ALLOCATED"));

                ((RadioButton)Field(screen, "rbnCSV")).Checked = true;
                ((TextBox)Field(screen, "txtExcelPath")).Text = folder;
                Click(screen, "btnGoPrint_Click");
                string csv = Path.Combine(folder, "MUMS12345B_2025-26_3CD");
                Assert.True(Directory.Exists(csv), boxes.All);
                // CSV output is a folder of six files named after the workbook. DETAILS.csv holds
                // a header and one line per deduction once blank lines are dropped.
                Assert.Equal(6, Directory.GetFiles(csv, "*.csv").Length);
                string[] lines = File.ReadAllLines(Path.Combine(csv, "DETAILS.csv")).Where(l => l != "").ToArray();
                Assert.Equal(3, lines.Length);
                Assert.Contains("12345", lines[1]);
                Assert.Contains("17655", lines[2]);
                // Each successful export shows one success box, so the workbook run and the CSV
                // run give two.
                Assert.Equal(2, boxes.Texts.Count(t => t == "Exported Successfully.."));

                // Print previews the section summary with the same figures.
                ((RadioButton)Field(screen, "rbnPrint")).Checked = true;
                Click(screen, "btnGoPrint_Click");
                // The preview opens as a separate top-level form, and the using block closes it
                // after its data source has been inspected.
                using (var preview = Application.OpenForms.OfType<TDSMAN.FormRptRDLC.RptPreviewRDLC>().Single())
                {
                    var summary = (DataTable)preview.reportViewer1.LocalReport.DataSources[0].Value;
                    Assert.Equal("194A", summary.Rows[0]["SECTIO"]);
                    Assert.Equal(30000d, Convert.ToDouble(summary.Rows[0]["TOTAL_AMOUNT"]));
                }
                screen.Close();
            }
        }

        // ------------------------------------------------------------ e-mail ids

        [Fact]
        public void EmailIdWorkbookWithABadPanIsReportedAndTheValidRowsUpdateTheDeductees()
        {
            using (var main = OpenMain(out string folder))
            using (var boxes = new MessageBoxes())
            {
                Company("Sunrise Traders", "MUMS12345B");
                foreach (var d in new[] { new[] { "Asha Rao", "ABCPR1234K" }, new[] { "Vikram Shah", "ABCPS5678L" }, new[] { "Neha Iyer", "ABCPI9012M" } })
                    Exec("INSERT INTO MST_DEDUCTEE (COMPANY_ID, DEDUCTEE_NAME, DEDUCTEE_PAN, EMAIL) VALUES (1, @p0, @p1, 'old@example.com')", d[0], d[1]);

                var screen = ClickMenu<TrnImportEmailIds>(main, "mnuImportingEmailIds");
                ((RadioButton)Field(screen, "rbnImportDeductee")).Checked = true;

                // The blank workbook as the screen makes it, then filled in as a user would.
                string workbook = Path.Combine(folder, "eMailId_Deductee.xlsx");
                Call(screen, "CreateDeducteeMaster", workbook);
                Assert.True(File.Exists(workbook), boxes.All);
                // The third row's PAN has a digit where the fifth letter should be, so it fails
                // the PAN shape.
                Fill(workbook, new[] { "ABCPR1234K", "Asha Rao", "asha@example.com" }, new[] { "ABCPS5678L", "Vikram Shah", "vikram@example.com" }, new[] { "ABC1I9012M", "Neha Iyer", "neha@example.com" });

                ((TextBox)Field(screen, "txtExcelPathDeductee")).Text = workbook;
                var save = (Button)Field(screen, "BtnSave");
                Click(screen, "BtnSave_Click");
                // The save button's Tag records the stage. It stays at VALIDATE while the file has
                // errors and moves to IMPORT once the file passes.
                Assert.Equal("VALIDATE", save.Tag);
                Assert.Contains("1 error(s) found.", boxes.All);
                var errors = Sheet(workbook, "Error Validations").Cast<IRow>().SelectMany(r => r.Cells).Select(c => c.ToString()).ToList();
                // A4 is column A of the third data row, because row 1 holds the headers.
                Assert.True(errors.Contains("Cell : A4 - [PARTY PAN ] Invalid value"), string.Join(" | ", errors));
                // While errors remain, no deductee's e-mail changes.
                Assert.Equal(3, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM MST_DEDUCTEE WHERE EMAIL = 'old@example.com'")));

                // Without the bad row the file validates, the review grid lists both deductees, and
                // the ticked rows are updated.
                Fill(workbook, new[] { "ABCPR1234K", "Asha Rao", "asha@example.com" }, new[] { "ABCPS5678L", "Vikram Shah", "vikram@example.com" });
                Click(screen, "BtnSave_Click");
                Assert.True("IMPORT".Equals(save.Tag), boxes.All);
                var grid = (DataGridView)Field(screen, "grdvDeductee");
                Assert.Equal(2, grid.RowCount);
                // Only rows ticked in column 0 are updated. The third deductee is absent from the
                // corrected file and keeps its old address.
                foreach (DataGridViewRow row in grid.Rows) row.Cells[0].Value = true;
                Click(screen, "BtnSave_Click");
                Assert.Contains("E-mail ids updated successfully", boxes.All);
                Assert.Equal("asha@example.com", Scalar("SELECT EMAIL FROM MST_DEDUCTEE WHERE DEDUCTEE_PAN = @p0", "ABCPR1234K"));
                Assert.Equal("vikram@example.com", Scalar("SELECT EMAIL FROM MST_DEDUCTEE WHERE DEDUCTEE_PAN = @p0", "ABCPS5678L"));
                Assert.Equal("old@example.com", Scalar("SELECT EMAIL FROM MST_DEDUCTEE WHERE DEDUCTEE_PAN = @p0", "ABCPI9012M"));
                screen.Close();
            }
        }

        /// <summary>Puts the rows under the header of the workbook's Party Master sheet, replacing what was there.</summary>
        static void Fill(string workbook, params string[][] rows)
        {
            // The book is loaded and its file closed before it is rewritten, because the same path
            // is then opened for writing.
            IWorkbook book;
            using (var file = File.OpenRead(workbook))
                book = WorkbookFactory.Create(file);
            ISheet sheet = book.GetSheet("Party Master");
            // Data rows are removed from the bottom up, leaving the header in row 0. The new rows
            // then start at row 1.
            for (int r = sheet.LastRowNum; r >= 1; r--)
                if (sheet.GetRow(r) != null) sheet.RemoveRow(sheet.GetRow(r));
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < rows[r].Length; c++) row.CreateCell(c).SetCellValue(rows[r][c]);
            }
            using (var file = File.Create(workbook))
                book.Write(file);
        }

        // ------------------------------------------------------------ transaction import engine

        // TrnExcelImport's screen (designer, buttons) and its reader of a workbook into the
        // caret-delimited text files of its temp tables are not in this source. The tests give the
        // engine its controls, write the text files that reader would write from the workbook's
        // sheets, and go on through the engine's own methods.

        /// <summary>Challan sheet row: serial, section, TDS, surcharge, cess, interest, others, total, cheque, BSR, date, challan no, book entry.</summary>
        static string[] Challan(string serial, string total, string date, string challanNo)
        {
            // The total goes into both the TDS position and the total position, and the surcharge,
            // cess, interest, others and cheque fields are left blank.
            return new[] { serial, "194A", total, "", "", "", "", total, "", "0510308", date, challanNo, "N" };
        }

        /// <summary>Deductee sheet row: serial, challan serial, code, PAN, name, date, amount, TDS, surcharge, cess, total deducted, total deposited, rate, reason, grossing up.</summary>
        static string[] Deductee(string serial, string challan, string pan, string name, string date, string amount, string tax)
        {
            // The tax is repeated as TDS, total deducted and total deposited, so by default each
            // row agrees with itself.
            return new[] { serial, challan, "02", pan, name, date, amount, tax, "", "", tax, tax, "10", "", "" };
        }

        static TrnExcelImport Engine(string folder, int company)
        {
            var engine = new TrnExcelImport();
            // Every non-public Control field declared on TrnExcelImport that is still null gets a
            // default instance, so engine methods that read or write those controls find objects.
            // Inherited fields are left alone.
            foreach (FieldInfo field in typeof(TrnExcelImport).GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                if (typeof(Control).IsAssignableFrom(field.FieldType) && field.GetValue(engine) == null)
                    field.SetValue(engine, Activator.CreateInstance(field.FieldType));
            ((ComboBox)Field(engine, "cmbFormNo")).Text = "26Q";
            ((ComboBox)Field(engine, "cmbQuarter")).Text = "Q1";
            var year = (ComboBox)Field(engine, "cmbFinancialYear");
            // The year and the company are VB6 ListBoxItems that carry an id as item data, and the
            // engine reads that id back from the selection.
            year.Items.Add(new Microsoft.VisualBasic.Compatibility.VB6.ListBoxItem("2025-26", 21));
            year.SelectedIndex = 0;
            var companies = (ComboBox)Field(engine, "cmbCompany");
            companies.Items.Add(new Microsoft.VisualBasic.Compatibility.VB6.ListBoxItem("Sunrise Traders [MUMS12345B]", company));
            companies.SelectedIndex = 0;
            var tabs = (TabControl)Field(engine, "tbcExcelImport");
            tabs.TabPages.Add((TabPage)Field(engine, "tbpImportExcelFile"));
            tabs.TabPages.Add((TabPage)Field(engine, "tbpImportSalaryDetails"));
            // This path, with its three l's, must match the file name that Load writes. The error
            // sheet name here is the sheet that the error steps create and fill.
            typeof(TrnExcelImport).GetField("strTemporaryfileChallanPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(engine, Path.Combine(folder, "ChalllanDetails.txt"));
            typeof(TrnExcelImport).GetField("strErrorWorksheetName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(engine, "Error Validations");
            return engine;
        }

        /// <summary>
        /// The workbook (sheets Challan Details and Deductee Details from row 2) and the text files
        /// of its rows with each value's cell, the challan's deductee total and count, loaded into
        /// the engine's temp tables.
        /// </summary>
        static string Load(TrnExcelImport engine, string folder, string[][] challans, string[][] deductees)
        {
            // Sheet values start at index 1 (Excel row 2). Row 0 is left empty where the headers
            // would be.
            string workbook = Path.Combine(folder, "Transactions.xlsx");
            IWorkbook book = new NPOI.XSSF.UserModel.XSSFWorkbook();
            foreach (var sheet in new[] { Tuple.Create("Challan Details", challans), Tuple.Create("Deductee Details", deductees) })
            {
                ISheet s = book.CreateSheet(sheet.Item1);
                for (int r = 0; r < sheet.Item2.Length; r++)
                    for (int c = 0; c < sheet.Item2[r].Length; c++) (s.GetRow(r + 1) ?? s.CreateRow(r + 1)).CreateCell(c).SetCellValue(sheet.Item2[r][c]);
            }
            using (var file = File.Create(workbook)) book.Write(file);

            var lines = new List<string>();
            for (int r = 0; r < challans.Length; r++)
            {
                // Each challan line has two row counters, then each value followed by its cell
                // address ('A' + column, row + 2). After the total in column H come the summed
                // deposits of the deductees that name this challan's serial, and their count. A
                // challan "1" with deposits of 800 and 700 gets "1500" and "2". Every line ends
                // with '^'.
                var fields = new List<string> { (r + 1).ToString(), (r + 1).ToString() };
                for (int c = 0; c < challans[r].Length; c++)
                {
                    fields.Add(challans[r][c]);
                    fields.Add((char)('A' + c) + (r + 2).ToString());
                    if (c == 7)
                    {
                        var own = deductees.Where(d => d[1] == challans[r][0]).ToList();
                        // Index 11 is the deductee's total deposited, and a value that does not
                        // parse counts as 0.
                        fields.Add(own.Sum(d => double.TryParse(d[11], out double deposited) ? deposited : 0).ToString());
                        fields.Add(own.Count.ToString());
                    }
                }
                lines.Add(string.Join("^", fields) + "^");
            }
            File.WriteAllLines(Path.Combine(folder, "ChalllanDetails.txt"), lines);
            lines.Clear();
            for (int r = 0; r < deductees.Length; r++)
            {
                var fields = new List<string> { (r + 1).ToString(), (r + 1).ToString() };
                for (int c = 0; c < deductees[r].Length; c++)
                {
                    fields.Add(deductees[r][c]);
                    fields.Add((char)('A' + c) + (r + 2).ToString());
                }
                // Deductee lines get the same value/cell pairs plus a trailing "0" field before
                // the closing '^'.
                fields.Add("0");
                lines.Add(string.Join("^", fields) + "^");
            }
            File.WriteAllLines(Path.Combine(folder, "DeducteeDetails.txt"), lines);

            // The temp tables must exist before the text files are imported into them.
            Assert.True((bool)Call(engine, "CREATE_TEMP_TABLES"));
            Call(engine, "ImportTextToTables", "TEMP_CHALLAN_DETAILS", "ChalllanDetails", false);
            Call(engine, "ImportTextToTables", "TEMP_DEDUCTEE_DETAILS", "DeducteeDetails", false);
            // Every deductee line must have reached the temp table before the test goes on.
            Assert.Equal(deductees.Length, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM TEMP_DEDUCTEE_DETAILS")));
            return workbook;
        }

        [Fact]
        public void TransactionSheetsWithABadCellAreRefusedWithTheErrorInTheErrorSheetAndAShortChallanIsFlagged()
        {
            string folder = Setup();
            using (var boxes = new MessageBoxes())
            using (var engine = Engine(folder, Company("Sunrise Traders", "MUMS12345B")))
            {
                var challans = new[] { Challan("1", "1000", "07/06/2025", "12345") };
                string workbook = Load(engine, folder, challans, new[] {
                    Deductee("1", "1", "ABCPR1234K", "Asha Rao", "10/05/2025", "8000", "800"),
                    Deductee("2", "1", "ABC1S5678L", "Vikram Shah", "20/05/2025", "7000", "700") });
                // VALIDATE_DATA returns true even when it records errors. The errors come to light
                // when LOAD_IMPORT_INTERFACE returns false. The error sheet is then created,
                // filled and coloured, in that order.
                Assert.True((bool)Call(engine, "VALIDATE_DATA"), boxes.All);
                Assert.False((bool)Call(engine, "LOAD_IMPORT_INTERFACE"));
                Assert.True((bool)Call(engine, "CREATE_NEW_WORKSHEET", workbook));
                Assert.True((bool)Call(engine, "WRITE_ERROR_WORKSHEET", workbook));
                Assert.True((bool)Call(engine, "COLOR_ERROR_CELLS", workbook));
                var errors = Sheet(workbook, "Error Validations").Cast<IRow>().SelectMany(r => r.Cells).Select(c => c.ToString()).ToList();
                // The error sheet holds a title, the two sheet names and one entry: D3, the PAN
                // column of the second deductee.
                Assert.Equal(new[] { "Error Validations", "Challan Details", "Deductee Details", "Cell : D3 - [DEDUCTEE PAN ] Invalid value" }, errors);
                // Row index 2 and cell index 3 are Excel cell D3, the cell that gets the solid
                // fill.
                Assert.Equal(FillPattern.SolidForeground, Sheet(workbook, "Deductee Details").GetRow(2).GetCell(3).CellStyle.FillPattern);

                // With that cell put right the sheets pass, and the challan whose deductees'
                // deposits (1500) exceed it (1000) is marked in the review grid.
                Load(engine, folder, challans, new[] {
                    Deductee("1", "1", "ABCPR1234K", "Asha Rao", "10/05/2025", "8000", "800"),
                    Deductee("2", "1", "ABCPS5678L", "Vikram Shah", "20/05/2025", "7000", "700") });
                Assert.True((bool)Call(engine, "VALIDATE_DATA"), boxes.All);
                Assert.True((bool)Call(engine, "LOAD_IMPORT_INTERFACE"), boxes.All);
                var grid = ((DataTable)((DGControl.DGControl)Field(engine, "dgcViewChallan")).DataSource).Rows[0];
                // DIFF is the challan total minus its deductees' deposits: 1,000 − (800 + 700) =
                // −500. A negative difference marks the row as an error.
                Assert.Equal(-500d, Convert.ToDouble(grid["DIFF"]));
                Assert.Equal("Error!!", grid["STATUS"]);
                // A clean run shows no message boxes.
                Assert.Equal("", boxes.All);
            }
        }

        /// <summary>The error rows of one sheet as "cell type", in cell order.</summary>
        static List<string> Errors(string sheet)
        {
            // The error rows are ordered by cell and then by type, and are filtered to one sheet
            // in memory. Each becomes text such as "A2 Duplicate Value".
            return new DMLService().J_ExecSqlReturnDataTable("SELECT ERR_SHEET, ERR_CELL, ERR_TYPE FROM TEMP_ERR_VALIDATION ORDER BY ERR_CELL, ERR_TYPE")
                .Rows.Cast<DataRow>().Where(r => sheet.Equals(r[0])).Select(r => r[1] + " " + r[2]).ToList();
        }

        [Fact]
        public void ARepeatedChallanSerialIsFlaggedAsADuplicateAndNotAsOutOfSequence()
        {
            string folder = Setup();
            using (var boxes = new MessageBoxes())
            using (var engine = Engine(folder, Company("Sunrise Traders", "MUMS12345B")))
            {
                Load(engine, folder, new[] { Challan("1", "800", "07/06/2025", "12345"), Challan("1", "700", "07/06/2025", "12346") },
                     new[] { Deductee("1", "1", "ABCPR1234K", "Asha Rao", "10/05/2025", "8000", "800") });
                Assert.True((bool)Call(engine, "VALIDATE_DATA"), boxes.All);
                // Only column A errors are compared. Both rows carrying serial 1 are flagged as
                // duplicates, and there is no out-of-sequence entry.
                Assert.Equal(new[] { "A2 Duplicate Value", "A3 Duplicate Value" },
                             Errors("Challan Details").Where(e => e.StartsWith("A")));
                Assert.Equal("", boxes.All);
            }
        }

        [Fact]
        public void TextInATaxCellIsFlaggedInItsOwnCellAndTheOtherRowsAreStillChecked()
        {
            string folder = Setup();
            using (var boxes = new MessageBoxes())
            using (var engine = Engine(folder, Company("Sunrise Traders", "MUMS12345B")))
            {
                // Index 7 is the TDS column (H), so text there is reported at H2 as non-numeric.
                string[] textTds = Deductee("1", "1", "ABCPR1234K", "Asha Rao", "10/05/2025", "8000", "800");
                textTds[7] = "abc";
                string[] wrongTotals = Deductee("2", "1", "ABCPS5678L", "Vikram Shah", "20/05/2025", "500", "700");
                // The total deducted (K) is set to 750 against a TDS of 700, and the payment (G)
                // of 500 is below the 700 deposited.
                wrongTotals[10] = "750";
                string[] textDeposit = Deductee("3", "1", "ABCPI9012M", "Neha Iyer", "25/05/2025", "5000", "500");
                // Index 11 is the total deposited (L), so text there is reported at L4. K4 is not
                // flagged, because that row's total deducted equals its TDS.
                textDeposit[11] = "xyz";
                Load(engine, folder, new[] { Challan("1", "1500", "07/06/2025", "12345") }, new[] { textTds, wrongTotals, textDeposit });
                Assert.True((bool)Call(engine, "VALIDATE_DATA"), boxes.All);
                List<string> errors = Errors("Deductee Details");
                // Row 3: the total deducted is not TDS + surcharge + cess, and 500 paid is below 700 deposited.
                Assert.Contains("H2 should be Numeric", errors);
                Assert.Contains("K3 Invalid value", errors);
                Assert.Contains("G3 Invalid value", errors);
                Assert.Contains("L4 Invalid value", errors);
                Assert.DoesNotContain("K4 Invalid value", errors);
                Assert.Equal("", boxes.All);
            }
        }

        [Fact]
        public void ADeducteeWithoutPanIsLinkedToAMasterWithoutPanAndNotToANamesakeWithOne()
        {
            string folder = Setup();
            using (var boxes = new MessageBoxes())
            using (var engine = Engine(folder, Company("Sunrise Traders", "MUMS12345B")))
            {
                // Two masters share the deductee's name: the first has the no-PAN value and the
                // second has a real PAN. The import row carries the no-PAN value.
                Exec("INSERT INTO MST_DEDUCTEE (DEDUCTEE_NAME, DEDUCTEE_PAN, DEDUCTEE_CODE) VALUES (@p0, @p1, '02')", "Asha Rao", "PANNOTAVBL");
                Exec("INSERT INTO MST_DEDUCTEE (DEDUCTEE_NAME, DEDUCTEE_PAN, DEDUCTEE_CODE) VALUES (@p0, @p1, '02')", "Asha Rao", "ABCPR1234K");
                Load(engine, folder, new[] { Challan("1", "800", "07/06/2025", "12345") },
                     new[] { Deductee("1", "1", "PANNOTAVBL", "Asha Rao", "10/05/2025", "8000", "800") });
                Assert.True((bool)Call(engine, "VALIDATE_DATA"), boxes.All);
                // New masters are created before INSERT_MASTER_DATA links each temp row to a
                // master through DEDUCTEE_MASTER_ID.
                Assert.True((bool)Call(engine, "NEW_DEDUCTEE_MASTER_CREATED"));
                Assert.True((bool)Call(engine, "INSERT_MASTER_DATA"), boxes.All);
                Assert.Equal("PANNOTAVBL", Scalar("SELECT MST_DEDUCTEE.DEDUCTEE_PAN FROM TEMP_DEDUCTEE_DETAILS INNER JOIN MST_DEDUCTEE ON TEMP_DEDUCTEE_DETAILS.DEDUCTEE_MASTER_ID = MST_DEDUCTEE.DEDUCTEE_ID"));
                Assert.Equal("", boxes.All);
            }
        }

        [Fact]
        public void CorrectTransactionSheetsLandInChallansAndDeducteeDetailsWithNewDeducteeMasters()
        {
            string folder = Setup();
            using (var boxes = new MessageBoxes())
            using (var engine = Engine(folder, Company("Sunrise Traders", "MUMS12345B")))
            {
                Exec("INSERT INTO MST_DEDUCTEE (DEDUCTEE_NAME, DEDUCTEE_PAN, DEDUCTEE_CODE) VALUES (@p0, @p1, '02')", "Asha Rao", "ABCPR1234K");
                // This basic-info row gets id 1 on the fresh database, the id passed to
                // INSERT_CHALLAN_DATA and INSERT_DEDUCTEE_DATA.
                Exec("INSERT INTO TRN_BASIC_INFO (ASST_ID, COMPANY_ID, FORM_NO, QTR) VALUES (21, 1, '26Q', 'Q1')");
                Load(engine, folder, new[] { Challan("1", "1500", "07/06/2025", "12345") }, new[] {
                    Deductee("1", "1", "ABCPR1234K", "Asha Rao", "10/05/2025", "8000", "800"),
                    Deductee("2", "1", "ABCPS5678L", "Vikram Shah", "20/05/2025", "7000", "700") });
                Assert.True((bool)Call(engine, "VALIDATE_DATA"), boxes.All);
                Assert.True((bool)Call(engine, "NEW_DEDUCTEE_MASTER_CREATED"));
                // The PAN that has no master yet leads to exactly one new master, counted in the
                // private long lngNewDeducteesCreated.
                Assert.Equal(1L, typeof(TrnExcelImport).GetField("lngNewDeducteesCreated", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(engine));
                Assert.True((bool)Call(engine, "INSERT_MASTER_DATA"), boxes.All);
                Assert.True((bool)Call(engine, "INSERT_CHALLAN_DATA", 1L), boxes.All);
                Assert.True((bool)Call(engine, "INSERT_DEDUCTEE_DATA", 1L), boxes.All);

                DataTable challan = new DMLService().J_ExecSqlReturnDataTable("SELECT SL_NO, SECTION_ID, CHALLAN_NO, BSR_CODE, DEPOSIT_DATE, TDS, TOT_TAX, CTRL_TOT_TAX FROM TRN_CHALLAN WHERE BASIC_INFO_ID = 1");
                Assert.Equal(1, challan.Rows.Count);
                // Integer columns are widened to long so that the row compares equal however the
                // provider types them. The control total equals the challan total of 1500.
                Assert.Equal(new object[] { 1L, 8L, "12345", "0510308", new DateTime(2025, 6, 7), 1500d, 1500d, 1500d },
                             challan.Rows[0].ItemArray.Select(v => v is int ? (long)(int)v : v).ToArray());
                DataTable rows = new DMLService().J_ExecSqlReturnDataTable(
                    "SELECT MST_DEDUCTEE.DEDUCTEE_NAME, TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT, TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT " +
                    "FROM TRN_DEDUCTEE_DETAILS INNER JOIN MST_DEDUCTEE ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID ORDER BY TRN_DEDUCTEE_DETAILS.SL_NO");
                Assert.Equal(new[] { "Asha Rao|10/05/2025|8000|800", "Vikram Shah|20/05/2025|7000|700" },
                             rows.Rows.Cast<DataRow>().Select(r => r[0] + "|" + ((DateTime)r[1]).ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "|" + r[2] + "|" + r[3]));
                // Two masters exist afterwards: the one present before the import and the one it
                // created.
                Assert.Equal(2, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM MST_DEDUCTEE")));
                Assert.Equal("", boxes.All);
            }
        }
    }
}
