using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TDSMAN.Classes;
using TDSMAN.FormSys;
using TDSMAN.FormTrn;
using Xunit;

namespace TDSMAN.Tests
{
    /// <summary>
    /// The regular return screen driven as a user drives it: year, quarter and company chosen, then
    /// challans and deductee rows entered through its own buttons and grids.
    /// </summary>
    public class RegularReturnTests
    {
        [Fact]
        public void AChallanIsSavedEditedAndDeleted()
        {
            using (var screen = new ReturnScreen())
            {
                screen.EnterChallans();
                Assert.Equal(1L, screen.Scalar("SELECT COUNT(*) FROM TRN_BASIC_INFO WHERE FORM_NO = '26Q' AND QTR = 'Q1' AND ASST_ID = 20"));

                screen.AddChallan("15/05/2024", "0510308", "12345", "1000");
                Assert.Equal(1000.0, screen.Scalar("SELECT TOT_TAX FROM TRN_CHALLAN WHERE CHALLAN_NO = '12345'"));
                Assert.Equal(1, screen.Grid("dgcViewChallan").Rows.Count);

                screen.EditChallan(0, "1500");
                Assert.Equal(1500.0, screen.Scalar("SELECT TOT_TAX FROM TRN_CHALLAN WHERE CHALLAN_NO = '12345'"));

                screen.SelectRow("dgcViewChallan", 0);
                screen.Form.BtnDelete.PerformClick();
                Assert.Equal(0L, screen.Scalar("SELECT COUNT(*) FROM TRN_CHALLAN"));
                // Only the questions are asked: no error is shown on the way.
                Assert.Equal(new[] { ReturnScreen.SaveQuestion, ReturnScreen.SaveQuestion, "Proceed Deletion?" }, screen.Boxes.Texts);
            }
        }

        [Fact]
        public void ADeducteeRowIsSavedWithANewMasterEditedAndDeleted()
        {
            using (var screen = new ReturnScreen())
            {
                screen.EnterChallans();
                screen.AddChallan("15/05/2024", "0510308", "12345", "1000");
                screen.EnterDeductees(0);
                screen.AddDeductee("Ravi Kumar", "ABCPK1234F", "194C", "10/05/2024", "50000", "1");

                DataRow row = screen.Row("SELECT D.DEDUCTEE_ID, D.DEDUCTEE_NAME, D.DEDUCTEE_CODE, T.PAYMENT_AMOUNT, T.TAX_DEPOSITED_AMOUNT, C.CTRL_TOT_TAX FROM (TRN_DEDUCTEE_DETAILS T INNER JOIN MST_DEDUCTEE D ON T.PARTY_ID = D.DEDUCTEE_ID) INNER JOIN TRN_CHALLAN C ON T.CHALLAN_ID = C.CHALLAN_ID");
                Assert.Equal("Ravi Kumar", row["DEDUCTEE_NAME"]);
                Assert.Equal("02", row["DEDUCTEE_CODE"]);
                Assert.Equal(500.0, Convert.ToDouble(row["TAX_DEPOSITED_AMOUNT"]));
                Assert.Equal(500.0, Convert.ToDouble(row["CTRL_TOT_TAX"]));

                screen.EditDeductee(0, "60000");
                Assert.Equal(600.0, screen.Scalar("SELECT CTRL_TOT_TAX FROM TRN_CHALLAN"));
                Assert.Equal(60000.0, screen.Scalar("SELECT PAYMENT_AMOUNT FROM TRN_DEDUCTEE_DETAILS"));

                screen.SelectRow("dgcViewDeductee", 0);
                screen.Form.BtnDelete.PerformClick();
                Assert.Equal(0L, screen.Scalar("SELECT COUNT(*) FROM TRN_DEDUCTEE_DETAILS"));
                Assert.Equal(0.0, screen.Scalar("SELECT CTRL_TOT_TAX FROM TRN_CHALLAN"));
                Assert.Equal(1L, screen.Scalar("SELECT COUNT(*) FROM MST_DEDUCTEE"));
                Assert.Equal(new[] { ReturnScreen.SaveQuestion, ReturnScreen.SaveQuestion, ReturnScreen.SaveQuestion, "Proceed Deletion?" }, screen.Boxes.Texts);
            }
        }

        [Fact]
        public void DeletingTheSelectedOfTwoDeducteeRowsRemovesThatRow()
        {
            using (var screen = new ReturnScreen())
            {
                screen.EnterChallans();
                screen.AddChallan("15/05/2024", "0510308", "12345", "1000");
                screen.EnterDeductees(0);
                screen.AddDeductee("Ravi Kumar", "ABCPK1234F", "194C", "10/05/2024", "50000", "1");
                screen.AddDeductee("Sita Traders", "ABCFS1234K", "194C", "12/05/2024", "25000", "2");

                screen.SelectRow("dgcViewDeductee", 0);
                screen.Form.BtnDelete.PerformClick();
                Assert.Equal(1L, screen.Scalar("SELECT COUNT(*) FROM TRN_DEDUCTEE_DETAILS"));
                Assert.Equal(25000.0, screen.Scalar("SELECT PAYMENT_AMOUNT FROM TRN_DEDUCTEE_DETAILS"));
            }
        }

        [Fact]
        public void AChallanTotalMayNotFallBelowItsDeducteesTotal()
        {
            using (var screen = new ReturnScreen())
            {
                screen.EnterChallans();
                screen.AddChallan("15/05/2024", "0510308", "12345", "1000");
                screen.EnterDeductees(0);
                screen.AddDeductee("Ravi Kumar", "ABCPK1234F", "194C", "10/05/2024", "50000", "1");
                screen.BackToChallans();

                screen.EditChallan(0, "400");
                Assert.Equal(new[] { ReturnScreen.SaveQuestion, ReturnScreen.SaveQuestion, ReturnScreen.SaveQuestion, "Challan total can not be less than Deductee total" }, screen.Boxes.Texts);
                Assert.Equal(1000.0, screen.Scalar("SELECT TOT_TAX FROM TRN_CHALLAN"));
            }
        }

        [Fact]
        public void TheTextFileOfA26QReturnHoldsItsChallansAndDeductees()
        {
            using (var screen = new ReturnScreen())
            {
                screen.EnterChallans();
                screen.AddChallan("15/05/2024", "0510308", "12345", "1000");
                screen.AddChallan("14/06/2024", "0510308", "12346", "700");
                screen.EnterDeductees(0);
                screen.AddDeductee("Ravi Kumar", "ABCPK1234F", "194C", "10/05/2024", "50000", "1");
                screen.AddDeductee("Sita Traders", "ABCFS1234K", "194C", "12/05/2024", "25000", "2");
                screen.BackToChallans();
                screen.EnterDeductees(1);
                screen.AddDeductee("Ravi Kumar", "ABCPK1234F", "194C", "10/06/2024", "70000", "1");
                screen.BackToChallans();

                screen.GenerateReturn();
                string file = screen.Get<Control>("txtTextFilePath").Text;
                Assert.True(File.Exists(file), string.Join(" | ", screen.Boxes.Texts));
                // Besides the questions on the way (save, no earlier statement, go on despite the late
                // filing), only the success is reported.
                Assert.Equal(new[] { "Text File is successfully generated" }, screen.Boxes.Texts.Where(t => t != ReturnScreen.SaveQuestion && !t.StartsWith("Kindly confirm that there is no statement filed") && !t.StartsWith("This return is having potential defaults")));
                string[][] lines = File.ReadAllLines(file).Select(l => l.Split('^')).ToArray();

                // Line numbers run through the file; each challan is followed by its deductees.
                Assert.Equal(new[] { "FH", "BH", "CD", "DD", "DD", "CD", "DD" }, lines.Select(l => l[1]).ToArray());
                Assert.Equal(new[] { "1", "2", "3", "4", "5", "6", "7" }, lines.Select(l => l[0]).ToArray());
                // File header: TAN and one batch. Batch header: two challans of Form 26Q for the
                // TAN, the quarter and the challans' total.
                Assert.Equal(new[] { "MUMF12345A", "1" }, new[] { lines[0][7], lines[0][8] });
                Assert.Equal(new[] { "2", "26Q", "MUMF12345A", "Q1", "1700.00" }, new[] { lines[1][3], lines[1][4], lines[1][12], lines[1][17], lines[1][46] });
                // Challans: serial, number of deductee rows, challan number, BSR code, tax.
                Assert.Equal(new[] { "1", "2", "12345", "0510308", "1000.00" }, new[] { lines[2][3], lines[2][4], lines[2][11], lines[2][15], lines[2][21] });
                Assert.Equal(new[] { "2", "1", "12346", "0510308", "700.00" }, new[] { lines[5][3], lines[5][4], lines[5][11], lines[5][15], lines[5][21] });
                // Deductee rows: challan serial, row serial, PAN, name, tax deposited, amount paid.
                Assert.Equal(new[] { "1", "1", "ABCPK1234F", "Ravi Kumar", "500.00", "50000.00" }, new[] { lines[3][3], lines[3][4], lines[3][9], lines[3][12], lines[3][18], lines[3][21] });
                Assert.Equal(new[] { "1", "2", "ABCFS1234K", "Sita Traders", "500.00", "25000.00" }, new[] { lines[4][3], lines[4][4], lines[4][9], lines[4][12], lines[4][18], lines[4][21] });
                Assert.Equal(new[] { "2", "1", "ABCPK1234F", "Ravi Kumar", "700.00", "70000.00" }, new[] { lines[6][3], lines[6][4], lines[6][9], lines[6][12], lines[6][18], lines[6][21] });
                Assert.Equal(1L, screen.Scalar("SELECT COUNT(*) FROM MST_DEDUCTEE WHERE DEDUCTEE_NAME = 'Ravi Kumar'"));
            }
        }

        [Fact]
        public void TheTextFileOfA24QReturnHoldsItsChallanAndEmployees()
        {
            using (var screen = new ReturnScreen("mnuTForm24Q"))
            {
                screen.ChooseReturn("2025-26", "Q1");
                screen.EnterChallans();
                screen.AddChallan("07/06/2025", "0510308", "22345", "9000");
                screen.EnterDeductees(0);
                screen.AddDeductee("Meena Rao", "ABCPR1234E", "192B", "31/05/2025", "300000", "2");
                screen.AddDeductee("Arjun Das", "ABCPD5678F", "192B", "31/05/2025", "150000", "2");
                screen.BackToChallans();

                // The checks before generation (24Q's short-deduction count among them) raise no
                // error, and the file is written.
                screen.GenerateReturn();
                string file = screen.Get<Control>("txtTextFilePath").Text;
                Assert.True(File.Exists(file), screen.Boxes.All);
                Assert.Equal(new[] { "Text File is successfully generated" }, screen.Boxes.Texts.Where(t => t != ReturnScreen.SaveQuestion && !t.StartsWith("Kindly confirm that there is no statement filed") && !t.StartsWith("This return is having potential defaults")));
                string[][] lines = File.ReadAllLines(file).Select(l => l.Split('^')).ToArray();

                // Q1 has no salary details: the challan and its employees only, and the batch
                // header's salary detail count and gross income total stay blank.
                Assert.Equal(new[] { "FH", "BH", "CD", "DD", "DD" }, lines.Select(l => l[1]).ToArray());
                Assert.Equal(new[] { "1", "2", "3", "4", "5" }, lines.Select(l => l[0]).ToArray());
                Assert.Equal(new[] { "1", "24Q", "MUMF12345A", "202627", "202526", "Q1", "9000.00", "", "" }, new[] { lines[1][3], lines[1][4], lines[1][12], lines[1][15], lines[1][16], lines[1][17], lines[1][46], lines[1][48], lines[1][49] });
                // The challan: serial, number of employee rows, challan number, BSR code, date, tax,
                // tax deposited as per its employees.
                Assert.Equal(new[] { "1", "2", "N", "22345", "0510308", "07062025", "9000.00", "9000.00" }, new[] { lines[2][3], lines[2][4], lines[2][5], lines[2][11], lines[2][15], lines[2][17], lines[2][26], lines[2][28] });
                // The employees: challan serial, row serial, PAN, name, tax deposited, amount paid,
                // date paid, no rate, section code.
                Assert.Equal(new[] { "1", "1", "ABCPR1234E", "Meena Rao", "6000.00", "300000.00", "31052025", "", "92B" }, new[] { lines[3][3], lines[3][4], lines[3][9], lines[3][12], lines[3][18], lines[3][21], lines[3][22], lines[3][25], lines[3][32] });
                Assert.Equal(new[] { "1", "2", "ABCPD5678F", "Arjun Das", "3000.00", "150000.00", "31052025", "", "92B" }, new[] { lines[4][3], lines[4][4], lines[4][9], lines[4][12], lines[4][18], lines[4][21], lines[4][22], lines[4][25], lines[4][32] });
            }
        }

        [Fact]
        public void AQ4TextFileOf24QHoldsEachEmployeesSalaryDetails()
        {
            using (var screen = new ReturnScreen("mnuTForm24Q"))
            {
                // The scratch tables' names, as the start sets them for machine 1 (Q4's salary
                // short-deduction check fills one).
                TDSMAN.Classes.TDSMAN.T_MACHINE_ID = 1;
                TDSMAN.Classes.TDSMAN.SET_TEMP_TABLES();
                screen.ChooseReturn("2025-26", "Q4");
                screen.EnterChallans();
                screen.AddChallan("07/03/2026", "0510308", "32345", "9000");
                screen.EnterDeductees(0);
                screen.AddDeductee("Meena Rao", "ABCPR1234E", "192B", "28/02/2026", "300000", "2");
                screen.AddDeductee("Arjun Das", "ABCPD5678F", "192B", "28/02/2026", "150000", "2");
                screen.BackToChallans();

                // The salary details as the salary screen stores them (that screen is not in this
                // source), one row for each employee of the return.
                var salaries = new[]
                {
                    new { Pan = "ABCPR1234E", Gross = 1800000.0, Tax = 172500.0 },
                    new { Pan = "ABCPD5678F", Gross = 900000.0, Tax = 32500.0 },
                };
                using (var dml = new DMLService())
                {
                    int slNo = 0;
                    foreach (var salary in salaries)
                        ReportTests.Insert(dml, "TRN_SALARY_DETAILS", "SALARY_DETAILS_ID",
                            "BASIC_INFO_ID", screen.Scalar("SELECT BASIC_INFO_ID FROM TRN_BASIC_INFO"), "EMPLOYEE_ID", screen.Scalar("SELECT EMPLOYEE_ID FROM MST_EMPLOYEE WHERE EMPLOYEE_PAN = '" + salary.Pan + "'"),
                            "SL_NO", ++slNo, "FROM_DATE", new DateTime(2025, 4, 1), "TO_DATE", new DateTime(2026, 3, 31),
                            "TS_GS_SEC_17_1", salary.Gross, "TS_GS_TOTAL", salary.Gross, "TS_BALANCE", salary.Gross, "US_16_IA", 75000.0, "US_16_AGGREGATE", 75000.0,
                            "INCOME_CHARGEABLE", salary.Gross - 75000, "GROSS_TOTAL_INCOME", salary.Gross - 75000, "TOTAL_INCOME", salary.Gross - 75000,
                            "TAX_TOTAL_INCOME", salary.Tax, "TAX_PAYABLE", salary.Tax, "TOTAL_TAX_DEDUCTED_AMOUNT", salary.Tax, "TOTAL_TDS_DEDUCTED", salary.Tax,
                            "SHORTFALL_TAX", 0.0, "SECTION_115BAC_FLAG", 1.0, "FORM16B_NEW_FORMAT_18_19", 1.0, "ENTRY_MODE", 1);
                }

                screen.GenerateReturn();
                string file = screen.Get<Control>("txtTextFilePath").Text;
                Assert.True(File.Exists(file), screen.Boxes.All);
                string[][] lines = File.ReadAllLines(file).Select(l => l.Split('^')).ToArray();

                // After the challan and its employees, one salary detail line per salary row; the
                // batch header counts them and totals their gross income.
                Assert.Equal(new[] { "FH", "BH", "CD", "DD", "DD", "SD", "SD" }, lines.Select(l => l[1]).ToArray());
                Assert.Equal(new[] { "1", "2", "3", "4", "5", "6", "7" }, lines.Select(l => l[0]).ToArray());
                Assert.Equal(new[] { "Q4", "9000.00", "2", "2550000.00" }, new[] { lines[1][17], lines[1][46], lines[1][48], lines[1][49] });
                // Each salary line: its serial, the employee's PAN and name, the period employed, not
                // opting out of the new regime, and that employee's own gross salary, gross total
                // income and tax deducted for the year.
                Assert.Equal(new[] { "1", "ABCPR1234E", "Meena Rao", "01042025", "31032026", "N", "1800000.00", "1725000.00", "172500.00" }, new[] { lines[5][3], lines[5][6], lines[5][8], lines[5][10], lines[5][11], lines[5][12], lines[5][16], lines[5][32], lines[5][54] });
                Assert.Equal(new[] { "2", "ABCPD5678F", "Arjun Das", "01042025", "31032026", "N", "900000.00", "825000.00", "32500.00" }, new[] { lines[6][3], lines[6][6], lines[6][8], lines[6][10], lines[6][11], lines[6][12], lines[6][16], lines[6][32], lines[6][54] });
            }
        }

        [Fact]
        public void AReturnWithoutDeducteeRowsIsNotGenerated()
        {
            using (var screen = new ReturnScreen())
            {
                screen.EnterChallans();
                screen.AddChallan("15/05/2024", "0510308", "12345", "1000");
                screen.GoHome();
                screen.Form.BtnCancel.PerformClick();
                Assert.Contains(screen.Boxes.Texts, t => t.StartsWith("At least one deductee/colletee record is required"));
                Assert.False(screen.Get<Control>("grpGenerateReturns").Visible);
            }
        }
    }

    /// <summary>
    /// A Form 26Q return screen for Q1 of 2024-25 of one company, on a fresh database, with the
    /// program's message boxes answered.
    /// </summary>
    sealed class ReturnScreen : IDisposable
    {
        public const string SaveQuestion = "Do you want to save the data for First Traders [MUMF12345A]?";
        public readonly mdiTDSMAN Main;
        public readonly TrnRegularReturn Form;
        // The offer to predict defaults before generating is answered No, so that generation goes on.
        public readonly MessageBoxes Boxes = new MessageBoxes(text => text.Contains("potential defaults") ? DialogResult.No : DialogResult.Yes);
        readonly DMLService dml;

        public ReturnScreen(string menuItem = "mnuTForm26Q")
        {
            string folder = TestDatabase.Create();
            TDSMAN.Classes.TDSMAN.T_TempFileCreationPath = folder;
            // The company as the company master stores it (that screen is not in this source).
            var company = new Dictionary<string, object>
            {
                { "COMPANY_NAME", "First Traders" }, { "TAN_NO", "MUMF12345A" }, { "PAN_NO", "AAACF1234A" },
                { "D_CATEGORY_ID", 9 }, { "ADDRESS1", "1 Marine Lines" }, { "STATE_ID", 19 }, { "PIN_CODE", "400002" },
                { "EMAIL", "accounts@example.invalid" }, { "PERSON_NAME", "Asha Mehta" }, { "DESIGNATION", "Director" },
                { "P_ADDRESS1", "1 Marine Lines" }, { "P_STATE_ID", 19 }, { "P_PIN_CODE", "400002" },
                { "P_EMAIL", "asha@example.invalid" }, { "P_MOBILE", "9820000000" }, { "P_PAN", "ABCPM1234C" },
                { "INACTIVE_FLAG", 0 }, { "SECTION_194P_FLAG", 0 }
            };
            dml = new DMLService();
            IDbCommand command = dml.J_pCommand;
            foreach (object value in company.Values)
            {
                IDbDataParameter parameter = command.CreateParameter();
                parameter.Value = value;
                command.Parameters.Add(parameter);
            }
            Assert.True(dml.J_ExecSql(command, "INSERT INTO MST_COMPANY (" + string.Join(", ", company.Keys) + ") VALUES (" + string.Join(", ", company.Keys.Select(k => "?")) + ")"));
            command.Parameters.Clear();

            // Behind the licence check, as the start code would: the main window, its Form 26Q menu
            // item (which opens the 2026-27 screen) and that screen's link to the earlier years.
            Main = new mdiTDSMAN();
            J_Var.frmMain = Main;
            Main.Show();
            ((ToolStripMenuItem)typeof(mdiTDSMAN).GetField(menuItem, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Main)).PerformClick();
            Application.DoEvents();
            typeof(TrnRegularReturn_26_27).GetMethod("LnkPre2627_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Main.MdiChildren.OfType<TrnRegularReturn_26_27>().Single(), new object[] { null, null });
            Application.DoEvents();
            Form = Main.MdiChildren.OfType<TrnRegularReturn>().Single();
            Get<ComboBox>("cmbFinancialYear").Text = "2024-25";
            Get<ComboBox>("cmbQuarter").Text = "Q1";
            Get<ComboBox>("cmbCompany").SelectedIndex = 1;
            Application.DoEvents();
        }

        /// <summary>Another year and quarter of the same company, as the user picks them.</summary>
        public void ChooseReturn(string year, string quarter)
        {
            Get<ComboBox>("cmbFinancialYear").Text = year;
            Get<ComboBox>("cmbQuarter").Text = quarter;
            Application.DoEvents();
        }

        public T Get<T>(string name)
        {
            return (T)typeof(TrnRegularReturn).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public DataGridView Grid(string name) { return Get<DataGridView>(name); }

        void Set(string name, string text) { Get<Control>(name).Text = text; }

        public void Call(string handler)
        {
            typeof(TrnRegularReturn).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object), typeof(EventArgs) }, null)
                .Invoke(Form, new object[] { null, EventArgs.Empty });
            Application.DoEvents();
        }

        void Save()
        {
            Form.BtnSave.PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// The entry button: "Challan &amp; Deductee Entry" on the basic information screen,
        /// "Deductee Details" on the challan screen, "Back to Challan Screen" on the deductee screen.
        /// </summary>
        void Entry()
        {
            Get<Button>("btnChallanDeducteeEntry").PerformClick();
            Application.DoEvents();
        }

        public void EnterChallans() { Entry(); }

        public void AddChallan(string date, string bsrCode, string challanNo, string tds)
        {
            Set("mskDateOfPayment", date);
            Set("txtBSRCode", bsrCode);
            Set("txtChallanNo", challanNo);
            Set("txtTDS", tds);
            Get<ComboBox>("cmbMinorHead").SelectedIndex = 1;
            Save();
        }

        public void SelectRow(string grid, int row)
        {
            DataGridView view = Grid(grid);
            view.CurrentCell = view.Rows[row].Cells[1];
            Call(grid + "_Click");
        }

        public void EditChallan(int row, string tds)
        {
            SelectRow("dgcViewChallan", row);
            Form.BtnEdit.PerformClick();
            Set("txtTDS", tds);
            Save();
        }

        /// <summary>The deductee screen of the challan in the given grid row.</summary>
        public void EnterDeductees(int challanRow)
        {
            SelectRow("dgcViewChallan", challanRow);
            Entry();
        }

        public void BackToChallans() { Entry(); }

        public void AddDeductee(string name, string pan, string section, string date, string amount, string rate)
        {
            Set("txtDeducteeName", name);
            Set("txtDeducteePAN", pan);
            Get<ComboBox>("cmbDeducteeCode").Text = pan[3] == 'C' ? "01-Company" : "02-NonCompany";
            Get<ComboBox>("cmbDDSection").Text = section;
            Set("mskDeducteeDate", date);
            Set("txtDeducteeAmountOfPayment", amount);
            Set("txtDeducteeRate", rate);
            Set("mskDeductedDate", date);
            Save();
        }

        public void EditDeductee(int row, string amount)
        {
            SelectRow("dgcViewDeductee", row);
            Form.BtnEdit.PerformClick();
            Set("txtDeducteeAmountOfPayment", amount);
            Save();
        }

        /// <summary>"Back to Home Screen".</summary>
        public void GoHome() { Form.BtnCancel.PerformClick(); }

        /// <summary>
        /// "Generate Returns" on the home screen, answering that no regular statement was filed
        /// before, then "Generate Text File".
        /// </summary>
        public void GenerateReturn()
        {
            GoHome();
            Get<ComboBox>("cmbRegularStatement").Text = "No";
            Form.BtnCancel.PerformClick();
            Get<Button>("btnGenerateTextFile").PerformClick();
        }

        public object Scalar(string sql)
        {
            object value = dml.J_ExecSqlReturnScalar(sql);
            return value is int ? Convert.ToInt64(value) : value;
        }

        public DataRow Row(string sql) { return dml.J_ExecSqlReturnDataTable(sql).Rows[0]; }

        public void Dispose()
        {
            foreach (Form child in Main.MdiChildren)
                child.Close();
            Main.Close();
            Main.Dispose();
            J_Var.frmMain = null;
            Boxes.Dispose();
            dml.Dispose();
        }
    }
}
