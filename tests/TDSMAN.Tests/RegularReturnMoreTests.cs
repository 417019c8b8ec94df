using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TDSMAN.Classes;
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
    }
}
