/*
 * Checks two library pieces that the forms rely on, with no one at the keyboard. The grid's
 * arrow-key handling is driven through a subclass that sends keys as the form's message loop
 * would. gTextBoxValidation is driven through a helper that builds a text box with a given text
 * and selection and asks whether one key may be typed. Every check reads only the value a call
 * returns or the row state it leaves behind.
 */
using System.Data;
using System.Windows.Forms;
using Xunit;
using ZALVINOR.VB;

// The program keeps its settings in static classes and its windows share one main window, so
// the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TDSMAN.Tests
{
    public class DGControlTests
    {
        // Exposes the grid's key handling as the form's message loop would call it.
        class Grid : DGControl.DGControl
        {
            /// <summary>
            /// A blank Message goes with the key. The returned bool is true when the grid handled
            /// the key, and the Enter assertion relies on that result.
            /// </summary>
            public bool Press(Keys key) { var m = new Message(); return ProcessCmdKey(ref m, key); }
        }

        [Fact]
        public void DownAndUpMoveTheSelectedRowAndStopAtTheEnds()
        {
            // Three rows holding 0, 1 and 2, so the last row index is 2.
            var table = new DataTable("T");
            table.Columns.Add("A");
            for (int i = 0; i < 3; i++) table.Rows.Add(i.ToString());
            using (var form = new Form())
            {
                var grid = new Grid { DataSource = table };
                form.Controls.Add(grid);
                // Showing the form and pumping messages gives the grid a handle and a binding
                // context before any key is sent.
                form.Show();
                Application.DoEvents();

                // Down from row 0 moves to row 1 and takes the selection with it, so row 0 is no
                // longer selected.
                Assert.True(grid.Press(Keys.Down));
                Assert.Equal(1, grid.CurrentRowIndex);
                Assert.True(grid.IsSelected(1));
                Assert.False(grid.IsSelected(0));
                // From row 1 the first Down reaches 2. The second finds no row below and leaves
                // the index at 2.
                grid.Press(Keys.Down);
                grid.Press(Keys.Down);
                Assert.Equal(2, grid.CurrentRowIndex);

                // Three Ups from row 2 pass 1 and reach 0, and the third finds no row above.
                grid.Press(Keys.Up);
                grid.Press(Keys.Up);
                grid.Press(Keys.Up);
                Assert.Equal(0, grid.CurrentRowIndex);
                // Enter is not taken, so false comes back and the key would go on to the form.
                Assert.False(grid.Press(Keys.Enter));
            }
        }

        [Fact]
        public void DownAndUpOnAGridWithoutDataMoveNothing()
        {
            using (var form = new Form())
            {
                // No DataSource is set, so the grid has no rows.
                var grid = new Grid();
                form.Controls.Add(grid);
                form.Show();
                Application.DoEvents();

                // The arrows are still reported as handled, but with no rows the current index
                // stays -1.
                Assert.True(grid.Press(Keys.Down));
                Assert.True(grid.Press(Keys.Up));
                Assert.Equal(-1, grid.CurrentRowIndex);
            }
        }
    }

    public class TextBoxValidationTests
    {
        /// <summary>
        /// A caret of -1 puts the caret at the end of the text. selLength characters from the caret
        /// are what the typed key would replace, and minus is handed on as the rule for a leading
        /// minus sign.
        /// </summary>
        static bool Key(char key, string rule, string text, int caret = -1, int selLength = 0, string minus = "")
        {
            var box = new TextBox { Text = text };
            box.SelectionStart = caret < 0 ? text.Length : caret;
            box.SelectionLength = selLength;
            return new JVBCommon().gTextBoxValidation(key, rule, box, minus);
        }

        [Fact]
        public void NumericFieldsTakeDigitsUpToTheirLengthAndDecimals()
        {
            // With N,5,0 a digit fits while the text is shorter than 5. A letter never fits, and a
            // sixth digit is refused.
            Assert.True(Key('7', "N,5,0", "123"));
            Assert.False(Key('a', "N,5,0", "123"));
            Assert.False(Key('7', "N,5,0", "12345"));
            // Backspace is taken even at full length. Selecting the first two of five digits makes
            // room for one more.
            Assert.True(Key('\b', "N,5,0", "12345"));
            Assert.True(Key('7', "N,5,0", "12345", 0, 2));

            // With N,10,2 one point may be typed, then at most two digits after it. The last pair
            // shows 8 digits before the point refusing a ninth, which is 10 less the 2 decimals.
            Assert.True(Key('.', "N,10,2", "123"));
            Assert.False(Key('.', "N,10,2", "12.3"));
            Assert.True(Key('4', "N,10,2", "12.3"));
            Assert.False(Key('4', "N,10,2", "12.34"));
            Assert.False(Key('9', "N,10,2", "12345678"));
            Assert.True(Key('9', "N,10,2", "1234567"));
        }

        [Fact]
        public void MinusSignOnlyWhenAllowedAndAtTheStart()
        {
            // A minus is taken only with Y and the caret at 0. With the caret after the digits, or
            // with N, it is refused, and a decimal rule behaves the same.
            Assert.True(Key('-', "N,5,0", "12", 0, 0, "Y"));
            Assert.False(Key('-', "N,5,0", "12", 2, 0, "Y"));
            Assert.False(Key('-', "N,5,0", "12", 0, 0, "N"));
            Assert.True(Key('-', "N,10,2", "1.5", 0, 0, "Y"));
        }

        [Fact]
        public void TextFieldsStopAtTheirLengthButTakeBackspaceAndReplaceSelections()
        {
            // V,3,0 takes text up to three characters. Backspace and replacing a one-character
            // selection stay within that length, while rule D refuses a letter even in an empty
            // box.
            Assert.True(Key('x', "V,3,0", "ab"));
            Assert.False(Key('x', "V,3,0", "abc"));
            Assert.True(Key('\b', "V,3,0", "abc"));
            Assert.True(Key('x', "V,3,0", "abc", 1, 1));
            Assert.False(Key('x', "D,3,0", ""));
        }
    }
}
