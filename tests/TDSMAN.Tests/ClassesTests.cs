/*
 * Tests the static helpers of J_CommonService and several TDSMAN return helpers. The SQL-shaping
 * helpers build their text from the global J_Var.J_pDatabaseType, so the test that switches
 * between Access and SQL Server saves that value and puts it back. The other tests cover edge
 * cases: clamped substrings, null or malformed numbers, round-trips through the connection-file
 * encoding, cleaning of characters by data kind, the PAN format check, marginal relief on
 * surcharge, and quarter dates.
 */
using System;
using TDSMAN.Classes;
using Xunit;
using TdsMan = TDSMAN.Classes.TDSMAN;

namespace TDSMAN.Tests
{
    public class SqlShapingTests
    {
        [Fact]
        public void HelpersEmitAccessOrSqlServerSyntaxByTheDatabaseType()
        {
            // J_pDatabaseType is process-wide static state. Restoring it in finally keeps later
            // tests, which run against the Access test database, from getting SQL Server syntax if
            // an assertion here fails.
            var saved = J_Var.J_pDatabaseType;
            try
            {
                J_Var.J_pDatabaseType = J_DatabaseType.MsAccess;
                Assert.Equal("#", J_CommonService.J_DateOperator());
                Assert.Equal("&", J_CommonService.J_ConcateSQLSyntaxOperator());
                // The null check depends on the column type as well as the database type. An
                // Access Double column falls back to 0 through IIF(ISNULL()), and a SQL Server
                // string column falls back to '' through ISNULL.
                Assert.Equal("IIF(ISNULL(AMT), 0, AMT)", J_CommonService.J_SQLDBFormat("AMT", J_ColumnType.Double, J_SQLColFormat.NullCheck));
                Assert.Equal("FORMAT(D, 'dd/mm/yyyy')", J_CommonService.J_SQLDBFormat("D", J_SQLColFormat.DateFormatDDMMYYYY));
                Assert.Equal("ID COUNTER", J_CommonService.J_GetDataType("ID", J_Identity.YES));
                Assert.Equal("N TEXT(20) DEFAULT ''", J_CommonService.J_GetDataType("N", J_ColumnType.String, 20, J_DefaultValue.YES));
                // Each array row gives a condition fragment, a flag, a result text and a flag.
                // With a single row and no else part, Access emits IIF with NULL as the false
                // branch.
                Assert.Equal("IIF(C ='G', 'G - General', NULL)", J_CommonService.J_SQLDBFormat("C", J_SQLColFormat.NullCheck, new[,] { { "='G'", "T", "G - General", "T" } }));

                J_Var.J_pDatabaseType = J_DatabaseType.SqlServer;
                Assert.Equal("'", J_CommonService.J_DateOperator());
                Assert.Equal("+", J_CommonService.J_ConcateSQLSyntaxOperator());
                Assert.Equal("ISNULL(N, '')", J_CommonService.J_SQLDBFormat("N", J_ColumnType.String, J_SQLColFormat.NullCheck));
                Assert.Equal("CONVERT(VARCHAR(10), D, 103)", J_CommonService.J_SQLDBFormat("D", J_SQLColFormat.DateFormatDDMMYYYY));
                Assert.Equal("ID BIGINT IDENTITY(1,1)", J_CommonService.J_GetDataType("ID", J_Identity.YES));
                // With J_ElsePart.YES, the row whose condition is empty becomes the ELSE branch of
                // the CASE expression.
                Assert.Equal("CASE WHEN C ='G' THEN 'G - General' ELSE 'O' END", J_CommonService.J_SQLDBFormat(new[,] { { "C ='G'", "T", "G - General", "T" }, { "", "", "O", "T" } }, J_SQLColFormat.NullCheck, J_ElsePart.YES));
            }
            finally { J_Var.J_pDatabaseType = saved; }
        }
    }

    public class TextAndNumberTests
    {
        [Fact]
        public void QuotesSubstringsAndNumbersSurviveEmptyAndBadInput()
        {
            // Single quotes are doubled for use inside a SQL literal, and a null input yields an
            // empty string rather than an exception.
            Assert.Equal("O''Neil", J_CommonService.J_ReplaceQuote("O'Neil"));
            Assert.Equal("", J_CommonService.J_ReplaceQuote(null));
            Assert.Equal("AB", J_CommonService.J_Left("ABCDE", 2));
            // Lengths past the end are clamped. J_Mid takes a zero-based start: ("ABCDE", 2, 2)
            // begins at 'C', and ("ABCDE", 4, 9) returns only the "E" that remains.
            Assert.Equal("ABC", J_CommonService.J_Left("ABC", 9));
            Assert.Equal("DE", J_CommonService.J_Right("ABCDE", 2));
            Assert.Equal("CD", J_CommonService.J_Mid("ABCDE", 2, 2));
            Assert.Equal("E", J_CommonService.J_Mid("ABCDE", 4, 9));
            Assert.Equal("", J_CommonService.J_Mid("", 1, 2));
            Assert.Equal(0, J_CommonService.J_ReturnInt32Value(""));
            // A non-numeric string gives 0. A decimal string is truncated, not rounded: "12.7"
            // gives 12, not 13.
            Assert.Equal(0, J_CommonService.J_ReturnInt32Value("12a"));
            Assert.Equal(12, J_CommonService.J_ReturnInt32Value("12.7"));
            Assert.Equal(0d, J_CommonService.J_ReturnDoubleValue("x"));
            Assert.Equal(0L, J_CommonService.J_NullToZero(DBNull.Value));
        }

        [Fact]
        public void ConnectionFileValuesRoundTripAndGarbageDecodesEmpty()
        {
            // The round-trip cases include the empty string, spaces, backslashes and an ampersand.
            // Input that was never encoded decodes to an empty string instead of throwing.
            foreach (var text in new[] { "", ".", @"C:\Program Files\TDS MAN", "ROHIT & CO" })
                Assert.Equal(text, J_CommonService.J_Decode(J_CommonService.J_Encode(text)));
            Assert.Equal("", J_CommonService.J_Decode("not encoded"));
        }
    }

    public class ReturnRuleTests
    {
        [Fact]
        public void SpecialCharactersAreCleanedByKind()
        {
            var t = new TdsMan();
            // Currency drops the sign and the thousands separator but keeps the decimal point.
            // Numeric drops '/'. Text drops the tab and the accented letter. The string overload
            // puts its argument in place of ',' and '.'.
            Assert.Equal("1234.50", t.T_ReplaceSpecialCharacters("-1,234.50", T_Datatype.Currency));
            Assert.Equal("1234", t.T_ReplaceSpecialCharacters("12/34", T_Datatype.Numeric));
            Assert.Equal("AB", t.T_ReplaceSpecialCharacters("A\tB\u00e9", T_Datatype.Text));
            Assert.Equal("A B C", t.T_ReplaceSpecialCharacters("A,B.C", " "));
            Assert.Equal("abc", t.RemoveSpecialCharacters("a-b/c"));
            Assert.Equal("R && D", t.T_ReplaceAmpersand("R & D"));
        }

        [Fact]
        public void PanMustBeFiveLettersFourDigitsAndALetter()
        {
            var t = new TdsMan();
            // The check returns the PAN unchanged when it has the shape of five letters, four
            // digits and a letter, and an empty string otherwise. That includes the value used
            // later for a deductee without a PAN, and a blank.
            Assert.Equal("ABCDE1234F", t.ValidatePAN("ABCDE1234F"));
            Assert.Equal("", t.ValidatePAN("ABCD11234F"));
            Assert.Equal("", t.ValidatePAN("ABCDE12345"));
            Assert.Equal("", t.ValidatePAN("ABCDE123F"));
            Assert.Equal("", t.ValidatePAN("PANNOTAVBL"));
            Assert.Equal("", t.ValidatePAN(" "));
        }

        [Fact]
        public void SurchargeJustAboveOneAndFiveCroreGetsMarginalReliefAtTheRateBelowTheThreshold()
        {
            // CalculateIncomeTaxAmount needs the test database, the machine id and the temp
            // tables, which is why they are set up first.
            TestDatabase.Create();
            var t = new TdsMan();
            t.GetMachineID();
            TdsMan.SET_TEMP_TABLES();
            double cess, surcharge, credit, taxBeforeCredit;
            // Old regime 2025-26: tax plus surcharge may exceed that at 1 crore (10% surcharge)
            // or at 5 crore (25%) only by the income above it.
            t.CalculateIncomeTaxAmount(21, "G", 10100000, "False", out cess, out surcharge, out credit, out taxBeforeCredit);
            Assert.Equal(2842500d, taxBeforeCredit);
            Assert.Equal(351250d, surcharge);
            t.CalculateIncomeTaxAmount(21, "G", 50100000, "False", out cess, out surcharge, out credit, out taxBeforeCredit);
            Assert.Equal(3773125d, surcharge);
        }

        [Fact]
        public void QuarterDatesFollowTheFinancialYear()
        {
            var t = new TdsMan();
            // Q1 begins on the first day of the financial year. Q4's start and end fall in the
            // second calendar year named by the year string.
            Assert.Equal("01/04/2024", t.T_ReturnQuarterStartDate("Q1", "2024-25"));
            Assert.Equal("31/12/2024", t.T_ReturnQuarterEndDate("Q3", "2024-25"));
            Assert.Equal("01/01/2025", t.T_ReturnQuarterStartDate("Q4", "2024-25"));
            Assert.Equal("31/03/2025", t.T_ReturnQuarterEndDate("Q4", "2024-25"));
        }
    }
}
