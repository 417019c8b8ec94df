/*
 * Opens an existing workbook through Excel automation, turns its active sheet into an instruction
 * page for an import template, saves it in place and shuts Excel down, reporting the outcome only
 * as true or false. The single method runs in a strict order: KILL_EXCEL must succeed, then a new
 * Excel instance starts, the workbook opens, the sheet is renamed and filled, and finally the
 * workbook is saved and closed and Excel quits. Every sheet gets a mandatory/optional colour
 * legend and an error-colour key. Only the FormName "24Q Salary Details" adds a 25-row table that
 * describes import columns A to Y. Any exception ends in one user message and a false return.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic.Compatibility.VB6;
using TDSMAN.FormGen;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace TDSMAN.FormTrn
{
    public partial class TrnImportEmailIds : GenForm
    {

        #region WRITE_READ_ME_WORKSHEET

        /// <summary>
        /// Writes the "read me" content into the active sheet of the existing workbook at
        /// ExcelFilePath and saves it in place. Any exception turns into a user message and a false
        /// return, so callers only see true or false.
        /// </summary>
        private bool WRITE_READ_ME_WORKSHEET(string ExcelFilePath, string SheetName, string FormName)
        {
            // Everything from the KILL_EXCEL check to Quit sits inside this one try, so a failure
            // at any step, whether opening, renaming, writing a cell or saving, jumps straight to
            // the catch block. Steps after the failing one never run. When the failure comes
            // before Save, the file on disk keeps the contents it had before the call, because
            // every change so far exists only in the open Excel instance.
            try
            {
                // If KILL_EXCEL reports false, no workbook is opened and the method returns false
                // before touching the file.
                if (!KILL_EXCEL()) return false;

                // A null path becomes an empty string. Open then throws, and the catch block below
                // reports the failure.
                string xlWorkSheetdataFile = ExcelFilePath ?? "";
                // Missing.Value tells interop to use Excel's own default for each optional
                // parameter it is passed to.
                object _oBuns = System.Reflection.Missing.Value;

                // Each call starts its own Excel instance through COM automation. It is not shown
                // on screen, since Visible is never set here. The workbook, the sheet and every
                // range written below come from this instance, and Quit near the end closes it on
                // the success path.
                Excel.Application XL = new Excel.Application();
                if (XL == null) return false;
                // Alerts are off so that the Save and Close calls below do not wait on a dialog in
                // an Excel window nobody sees.
                XL.DisplayAlerts = false;

                // The Workbooks collection is kept in a local so that Open can be called on it.
                // The same reference is dropped again once the workbook has been saved and closed.
                Excel.Workbooks XLWBooks = XL.Workbooks;

                // Every optional argument is left at its default except Origin, which is only
                // consulted when the file is opened as text.
                Excel.Workbook XLWBook = XLWBooks.Open(xlWorkSheetdataFile, _oBuns, _oBuns, _oBuns, _oBuns, _oBuns, _oBuns, Excel.XlPlatform.xlWindows, _oBuns, _oBuns, _oBuns, _oBuns, _oBuns, _oBuns, _oBuns);
                Excel.Sheets XLsheets = XLWBook.Worksheets;

                // Only the sheet that is active when the file opens is renamed and written to. The
                // other sheets are untouched. Renaming throws if SheetName breaks Excel's
                // sheet-name rules or matches another sheet in the workbook, and that throw lands
                // in the catch block.
                Excel.Worksheet XLSheet2 = (Excel.Worksheet)XLWBook.ActiveSheet;
                // Renaming comes before any cell is written. If Excel rejects the name, the
                // exception fires while the sheet is still unchanged and nothing has been saved,
                // so the file keeps its old contents and the caller gets false. On success, the
                // new name is stored in the file by the Save call at the end.
                XLSheet2.Name = SheetName;

                //write a first sample row with legend
                XLSheet2.Range["B4", _oBuns].Borders.Value = true;
                // ColumnWidth set through one cell resizes the whole column, so the last
                // assignment to a column wins. Column B is set to 25 here, then 55 from row 10,
                // and 28 from row 33 in the salary branch. Column C goes from 55 to 110 the same
                // way.
                XLSheet2.Range["B4", _oBuns].ColumnWidth = 25;
                // RowHeight set through one cell applies to the whole row, so all of row 4,
                // including the legend sentence in C4, is fixed at 15 points. B4 is addressed as a
                // single cell because the second Range argument is Missing. Passing two corners
                // instead, as in B3:C6 further on, addresses a whole block.
                XLSheet2.Range["B4", _oBuns].RowHeight = 15;
                // ToOle packs colours for Excel as R + G*256 + B*65536. For (255, 255, 153) that
                // is 255 + 65280 + 10027008 = 10092543. This light yellow swatch pairs with the
                // "Mandatory" text in C4.
                XLSheet2.Range["B4", _oBuns].Interior.Color = ColorTranslator.ToOle(Color.FromArgb(255, 255, 153));
                // Row 5 repeats the row 4 steps for the second swatch: border, width 25, height
                // 15, then the fill. Its width of 25 is replaced by the later column B writes in
                // the same way as the width set in row 4.
                XLSheet2.Range["B5", _oBuns].Borders.Value = true;
                XLSheet2.Range["B5", _oBuns].ColumnWidth = 25;
                XLSheet2.Range["B5", _oBuns].RowHeight = 15;
                // The light green swatch in B5 pairs with the "Optional" text in C5. Each swatch
                // and its text sit on the same row.
                XLSheet2.Range["B5", _oBuns].Interior.Color = ColorTranslator.ToOle(Color.FromArgb(204, 255, 204));

                // Value2 puts the first legend sentence into C4. For plain strings, Value2 and
                // Value behave alike. They differ only for currency and date values, and this
                // method never writes either type.
                XLSheet2.Range["C4", _oBuns].Value2 = "Light yellow Color in header, should be Mandatory";
                // Every labelled cell in this method goes through nearly the same steps: value,
                // alignment, border, width, wrap, font name, bold and size, with fill and font
                // colour added on headings. These writes set independent cell properties, so their
                // order inside a block does not change the result. Only repeated width writes to
                // the same column interact, because the last one wins.
                XLSheet2.Range["C4", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                XLSheet2.Range["C4", _oBuns].Borders.Value = true;
                XLSheet2.Range["C4", _oBuns].ColumnWidth = 55;
                // WrapText lets a sentence longer than the column width break onto extra lines
                // inside the cell instead of spilling over into column D. The row height fixed at
                // 15 points on row 4 stays as it was set.
                XLSheet2.Range["C4", _oBuns].WrapText = true;
                XLSheet2.Range["C4", _oBuns].Font.Name = "Arial";
                // Bold is set on the legend sentences, the error key and every heading. The data
                // cells of the salary table from row 33 down never set Bold, which keeps headings
                // and entries apart.
                XLSheet2.Range["C4", _oBuns].Font.Bold = true;
                XLSheet2.Range["C4", _oBuns].Font.Size = 10;

                // C5 repeats every C4 setting except its text, so both legend lines look the same
                // and differ only in the swatch colour beside them.
                XLSheet2.Range["C5", _oBuns].Value2 = "Light Green Color in header, Optional";
                XLSheet2.Range["C5", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                XLSheet2.Range["C5", _oBuns].Borders.Value = true;
                XLSheet2.Range["C5", _oBuns].ColumnWidth = 55;
                XLSheet2.Range["C5", _oBuns].WrapText = true;
                XLSheet2.Range["C5", _oBuns].Font.Name = "Arial";
                XLSheet2.Range["C5", _oBuns].Font.Bold = true;
                XLSheet2.Range["C5", _oBuns].Font.Size = 10;
                // Borders the whole B3:C6 block, including the empty rows 3 and 6 around the two
                // legend lines.
                XLSheet2.Range["B3", "C6"].Borders.Value = true;

                // Title of the error-colour table. Its grey fill and blue font set it apart from
                // the entries below it.
                XLSheet2.Range["C8", _oBuns].Value2 = "ERROR Color in Excel format";
                // The C8 title is top-aligned, bordered and wrapped like the legend text. Unlike
                // the legend, it also gets a fill and a coloured font at the end of this block.
                XLSheet2.Range["C8", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                // C8's own border is drawn again by the B8:C27 border pass further down, which
                // also frames the empty B8 cell beside it. Removing either write alone leaves the
                // border in place.
                XLSheet2.Range["C8", _oBuns].Borders.Value = true;
                XLSheet2.Range["C8", _oBuns].ColumnWidth = 55;
                XLSheet2.Range["C8", _oBuns].WrapText = true;
                XLSheet2.Range["C8", _oBuns].Font.Name = "Arial";
                XLSheet2.Range["C8", _oBuns].Font.Bold = true;
                // Size 12 makes C8 the only cell in the method with a font larger than 10 points.
                // Every other text, the C30 title included, is size 10.
                XLSheet2.Range["C8", _oBuns].Font.Size = 12;
                // LightGray is (211, 211, 211), which ToOle turns into 211 + 211*256 + 211*65536 =
                // 211 + 54016 + 13828096 = 13882323. The same grey fills B10, C10, C30 and every
                // header cell on row 32, so all heading cells on the sheet share it.
                XLSheet2.Range["C8", _oBuns].Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                // Blue is (0, 0, 255), so its OLE value is 255*65536 = 16711680. The blue channel
                // lands in the highest of the three bytes because ToOle orders them red, green,
                // blue from low to high.
                XLSheet2.Range["C8", _oBuns].Font.Color = ColorTranslator.ToOle(Color.Blue);

                // Rows 10 onward form a two-column table: the colour swatch in column B and its
                // meaning in column C on the same row.
                XLSheet2.Range["B10", _oBuns].Value2 = "Color";
                // B10 and C10 form the header row of the error key. The entries start two rows
                // below it, at row 12, which leaves row 11 blank.
                XLSheet2.Range["B10", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                XLSheet2.Range["B10", _oBuns].Borders.Value = true;
                // Once this width of 55 is written, the swatches in B4 and B5 are 55 wide on any
                // sheet that skips the salary table, because their earlier width of 25 belongs to
                // the same column B.
                XLSheet2.Range["B10", _oBuns].ColumnWidth = 55;
                XLSheet2.Range["B10", _oBuns].WrapText = true;
                XLSheet2.Range["B10", _oBuns].Font.Name = "Arial";
                XLSheet2.Range["B10", _oBuns].Font.Bold = true;
                XLSheet2.Range["B10", _oBuns].Font.Size = 10;
                // B10 and C10 share the grey fill used by every heading. Their font colour is
                // Black, whose three channels are all zero, so ToOle gives 0.
                XLSheet2.Range["B10", _oBuns].Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                XLSheet2.Range["B10", _oBuns].Font.Color = ColorTranslator.ToOle(Color.Black);

                // The Message header labels column C of the key. Each text below it explains the
                // fill of the swatch to its left on the same row.
                XLSheet2.Range["C10", _oBuns].Value2 = "Message";
                XLSheet2.Range["C10", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                XLSheet2.Range["C10", _oBuns].Borders.Value = true;
                XLSheet2.Range["C10", _oBuns].ColumnWidth = 55;
                XLSheet2.Range["C10", _oBuns].WrapText = true;
                XLSheet2.Range["C10", _oBuns].Font.Name = "Arial";
                XLSheet2.Range["C10", _oBuns].Font.Bold = true;
                XLSheet2.Range["C10", _oBuns].Font.Size = 10;
                XLSheet2.Range["C10", _oBuns].Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                XLSheet2.Range["C10", _oBuns].Font.Color = ColorTranslator.ToOle(Color.Black);

                // Error entries are spaced two rows apart (12, 14, ... 22), leaving a blank row
                // between them. Each swatch in B has no text; only its fill colour carries the
                // meaning.
                XLSheet2.Range["B12", _oBuns].Borders.Value = true;
                // Setting width 55 on every swatch cell repeats the value from B10, so column B
                // stays at 55 unless the salary table sets it again.
                XLSheet2.Range["B12", _oBuns].ColumnWidth = 55;
                // SteelBlue is (70, 130, 180). ToOle gives 70 + 130*256 + 180*65536 = 70 + 33280 +
                // 11796480 = 11829830, and that number is what Excel stores as the cell's interior
                // colour.
                XLSheet2.Range["B12", _oBuns].Interior.Color = ColorTranslator.ToOle(Color.SteelBlue);

                // Each message cell uses the same style as the legend text in column C: top
                // alignment, border, width 55, wrapping and bold Arial 10. It gets no fill, so
                // only the swatch beside it is coloured.
                XLSheet2.Range["C12", _oBuns].Value2 = "Duplication (It should be unique)";
                XLSheet2.Range["C12", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                XLSheet2.Range["C12", _oBuns].Borders.Value = true;
                XLSheet2.Range["C12", _oBuns].ColumnWidth = 55;
                XLSheet2.Range["C12", _oBuns].WrapText = true;
                XLSheet2.Range["C12", _oBuns].Font.Name = "Arial";
                XLSheet2.Range["C12", _oBuns].Font.Bold = true;
                XLSheet2.Range["C12", _oBuns].Font.Size = 10;

                // The Tan swatch starts the second entry, two rows below the first. The next free
                // slot would be row 24, which still lies inside the B8:C27 border pass. An entry
                // below row 27 would fall outside that pass and get only the borders set on its
                // own cells.
                XLSheet2.Range["B14", _oBuns].Borders.Value = true;
                XLSheet2.Range["B14", _oBuns].ColumnWidth = 55;
                // Tan is (210, 180, 140). ToOle gives 210 + 180*256 + 140*65536 = 210 + 46080 +
                // 9175040 = 9221330.
                XLSheet2.Range["B14", _oBuns].Interior.Color = ColorTranslator.ToOle(Color.Tan);

                XLSheet2.Range["C14", _oBuns].Value2 = "Error in data length";
                XLSheet2.Range["C14", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                XLSheet2.Range["C14", _oBuns].Borders.Value = true;
                XLSheet2.Range["C14", _oBuns].ColumnWidth = 55;
                XLSheet2.Range["C14", _oBuns].WrapText = true;
                XLSheet2.Range["C14", _oBuns].Font.Name = "Arial";
                XLSheet2.Range["C14", _oBuns].Font.Bold = true;
                XLSheet2.Range["C14", _oBuns].Font.Size = 10;

                // Entries three to six follow the same two-part shape: a swatch cell with border,
                // width and fill, then a message cell with the full text style.
                XLSheet2.Range["B16", _oBuns].Borders.Value = true;
                XLSheet2.Range["B16", _oBuns].ColumnWidth = 55;
                // SpringGreen is (0, 255, 127). ToOle gives 0 + 255*256 + 127*65536 = 65280 +
                // 8323072 = 8388352.
                XLSheet2.Range["B16", _oBuns].Interior.Color = ColorTranslator.ToOle(Color.SpringGreen);

                XLSheet2.Range["C16", _oBuns].Value2 = "Only numeric data allowed";
                XLSheet2.Range["C16", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                XLSheet2.Range["C16", _oBuns].Borders.Value = true;
                XLSheet2.Range["C16", _oBuns].ColumnWidth = 55;
                XLSheet2.Range["C16", _oBuns].WrapText = true;
                XLSheet2.Range["C16", _oBuns].Font.Name = "Arial";
                XLSheet2.Range["C16", _oBuns].Font.Bold = true;
                XLSheet2.Range["C16", _oBuns].Font.Size = 10;

                XLSheet2.Range["B18", _oBuns].Borders.Value = true;
                XLSheet2.Range["B18", _oBuns].ColumnWidth = 55;
                // Chocolate is (210, 105, 30). ToOle gives 210 + 105*256 + 30*65536 = 210 + 26880
                // + 1966080 = 1993170.
                XLSheet2.Range["B18", _oBuns].Interior.Color = ColorTranslator.ToOle(Color.Chocolate);

                XLSheet2.Range["C18", _oBuns].Value2 = "Invalid Data";
                XLSheet2.Range["C18", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                XLSheet2.Range["C18", _oBuns].Borders.Value = true;
                XLSheet2.Range["C18", _oBuns].ColumnWidth = 55;
                XLSheet2.Range["C18", _oBuns].WrapText = true;
                XLSheet2.Range["C18", _oBuns].Font.Name = "Arial";
                XLSheet2.Range["C18", _oBuns].Font.Bold = true;
                XLSheet2.Range["C18", _oBuns].Font.Size = 10;

                XLSheet2.Range["B20", _oBuns].Borders.Value = true;
                XLSheet2.Range["B20", _oBuns].ColumnWidth = 55;
                // Red is (255, 0, 0), so only the lowest byte is set and the OLE value is just
                // 255.
                XLSheet2.Range["B20", _oBuns].Interior.Color = ColorTranslator.ToOle(Color.Red);

                // Missing Data sits on row 20, the fifth of the six entries.
                XLSheet2.Range["C20", _oBuns].Value2 = "Missing Data";
                XLSheet2.Range["C20", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                XLSheet2.Range["C20", _oBuns].Borders.Value = true;
                XLSheet2.Range["C20", _oBuns].ColumnWidth = 55;
                XLSheet2.Range["C20", _oBuns].WrapText = true;
                XLSheet2.Range["C20", _oBuns].Font.Name = "Arial";
                XLSheet2.Range["C20", _oBuns].Font.Bold = true;
                XLSheet2.Range["C20", _oBuns].Font.Size = 10;

                XLSheet2.Range["B22", _oBuns].Borders.Value = true;
                XLSheet2.Range["B22", _oBuns].ColumnWidth = 55;
                // Tomato is (255, 99, 71). ToOle gives 255 + 99*256 + 71*65536 = 255 + 25344 +
                // 4653056 = 4678655. Its red byte matches the Red swatch two rows up, so the two
                // fills differ only in their green and blue parts.
                XLSheet2.Range["B22", _oBuns].Interior.Color = ColorTranslator.ToOle(Color.Tomato);

                // Row 22 holds the sixth and last entry written here.
                XLSheet2.Range["C22", _oBuns].Value2 = "Invalid Format";
                XLSheet2.Range["C22", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                XLSheet2.Range["C22", _oBuns].Borders.Value = true;
                XLSheet2.Range["C22", _oBuns].ColumnWidth = 55;
                XLSheet2.Range["C22", _oBuns].WrapText = true;
                XLSheet2.Range["C22", _oBuns].Font.Name = "Arial";
                XLSheet2.Range["C22", _oBuns].Font.Bold = true;
                XLSheet2.Range["C22", _oBuns].Font.Size = 10;

                // One border pass over B8:C27 also outlines the blank spacer rows and the empty
                // rows below the last entry.
                XLSheet2.Range["B8", "C27"].Borders.Value = true;

                // This is an exact, case-sensitive comparison. Any other spelling skips the whole
                // column table.
                if (FormName == "24Q Salary Details")
                {
                    // Title of the column table. It is centred rather than top-aligned like the
                    // other headings.
                    XLSheet2.Range["C30", _oBuns].Value2 = "Column Explaination of Salary Details";
                    XLSheet2.Range["C30", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["C30", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C30", _oBuns].ColumnWidth = 55;
                    XLSheet2.Range["C30", _oBuns].WrapText = true;
                    XLSheet2.Range["C30", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C30", _oBuns].Font.Bold = true;
                    XLSheet2.Range["C30", _oBuns].Font.Size = 10;
                    // The C30 title takes the same grey fill and blue font as the C8 title, so the
                    // two section titles match. The header row 32 below uses the same pair.
                    XLSheet2.Range["C30", _oBuns].Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                    XLSheet2.Range["C30", _oBuns].Font.Color = ColorTranslator.ToOle(Color.Blue);

                    // Row 32 is the header row of the column table, spanning columns A to F.
                    XLSheet2.Range["A32", _oBuns].Value2 = "Col Name";
                    // A32 is the only header cell in column A. Every other cell this method writes
                    // in column A is one of the letters on rows 33 to 57.
                    XLSheet2.Range["A32", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["A32", _oBuns].Borders.Value = true;
                    // Width 55 on A32 does not last. Each letter cell below sets column A to 9,
                    // and the last of those writes, on A57, leaves column A 9 wide.
                    XLSheet2.Range["A32", _oBuns].ColumnWidth = 55;
                    XLSheet2.Range["A32", _oBuns].WrapText = true;
                    XLSheet2.Range["A32", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A32", _oBuns].Font.Bold = true;
                    XLSheet2.Range["A32", _oBuns].Font.Size = 10;
                    XLSheet2.Range["A32", _oBuns].Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                    XLSheet2.Range["A32", _oBuns].Font.Color = ColorTranslator.ToOle(Color.Blue);

                    XLSheet2.Range["A32", _oBuns].Value2 = "Col Name";
                    XLSheet2.Range["A32", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["A32", _oBuns].Borders.Value = true;
                    XLSheet2.Range["A32", _oBuns].ColumnWidth = 55;
                    XLSheet2.Range["A32", _oBuns].WrapText = true;
                    XLSheet2.Range["A32", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A32", _oBuns].Font.Bold = true;
                    XLSheet2.Range["A32", _oBuns].Font.Size = 10;
                    XLSheet2.Range["A32", _oBuns].Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                    XLSheet2.Range["A32", _oBuns].Font.Color = ColorTranslator.ToOle(Color.Blue);

                    // The header labels in B32 to F32 describe the columns filled below for rows
                    // 33 to 57. If a column moves, its header must move with it.
                    XLSheet2.Range["B32", _oBuns].Value2 = "Column Header";
                    // Column Header heads column B. Its cells on rows 33 to 57 hold the header
                    // text of each import column, with a bracketed number after most of them.
                    XLSheet2.Range["B32", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B32", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B32", _oBuns].ColumnWidth = 55;
                    XLSheet2.Range["B32", _oBuns].WrapText = true;
                    XLSheet2.Range["B32", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B32", _oBuns].Font.Bold = true;
                    XLSheet2.Range["B32", _oBuns].Font.Size = 10;
                    XLSheet2.Range["B32", _oBuns].Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                    XLSheet2.Range["B32", _oBuns].Font.Color = ColorTranslator.ToOle(Color.Blue);

                    // Description heads column C. The header cells on row 32 are bold, while the
                    // description cells below never set Bold.
                    XLSheet2.Range["C32", _oBuns].Value2 = "Description";
                    XLSheet2.Range["C32", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C32", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C32", _oBuns].ColumnWidth = 55;
                    XLSheet2.Range["C32", _oBuns].WrapText = true;
                    XLSheet2.Range["C32", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C32", _oBuns].Font.Bold = true;
                    XLSheet2.Range["C32", _oBuns].Font.Size = 10;
                    XLSheet2.Range["C32", _oBuns].Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                    XLSheet2.Range["C32", _oBuns].Font.Color = ColorTranslator.ToOle(Color.Blue);

                    // Like the other header cells, D32 sets width 55. The D cells on rows 33 to 57
                    // then set 9, so column D ends up 9 wide and the Format header wraps inside
                    // that width.
                    XLSheet2.Range["D32", _oBuns].Value2 = "Format";
                    XLSheet2.Range["D32", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D32", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D32", _oBuns].ColumnWidth = 55;
                    XLSheet2.Range["D32", _oBuns].WrapText = true;
                    XLSheet2.Range["D32", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["D32", _oBuns].Font.Bold = true;
                    XLSheet2.Range["D32", _oBuns].Font.Size = 10;
                    XLSheet2.Range["D32", _oBuns].Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                    XLSheet2.Range["D32", _oBuns].Font.Color = ColorTranslator.ToOle(Color.Blue);

                    // M / O heads column E, whose entries read Mandatory or Optional. Of the 25
                    // rows, 10 are Mandatory and 15 are Optional.
                    XLSheet2.Range["E32", _oBuns].Value2 = "M / O";
                    XLSheet2.Range["E32", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E32", _oBuns].Borders.Value = true;
                    XLSheet2.Range["E32", _oBuns].ColumnWidth = 55;
                    XLSheet2.Range["E32", _oBuns].WrapText = true;
                    XLSheet2.Range["E32", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E32", _oBuns].Font.Bold = true;
                    XLSheet2.Range["E32", _oBuns].Font.Size = 10;
                    XLSheet2.Range["E32", _oBuns].Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                    XLSheet2.Range["E32", _oBuns].Font.Color = ColorTranslator.ToOle(Color.Blue);

                    // Max Length heads column F. Three of its 25 rows are left without a value,
                    // and all the others hold a number written as a string.
                    XLSheet2.Range["F32", _oBuns].Value2 = "Max Length";
                    XLSheet2.Range["F32", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["F32", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F32", _oBuns].ColumnWidth = 55;
                    XLSheet2.Range["F32", _oBuns].WrapText = true;
                    XLSheet2.Range["F32", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F32", _oBuns].Font.Bold = true;
                    XLSheet2.Range["F32", _oBuns].Font.Size = 10;
                    XLSheet2.Range["F32", _oBuns].Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                    XLSheet2.Range["F32", _oBuns].Font.Color = ColorTranslator.ToOle(Color.Blue);

                    // Rows 33 to 57 describe 25 import columns, A to Y, one per row. The letter in
                    // column A is the import column, and it is one step ahead of row minus 33: row
                    // 33 holds A and row 57 holds Y. A row's entries in B, C, D, E and F all
                    // describe that same import column, so inserting a row means shifting every
                    // later row in all six columns.
                    XLSheet2.Range["A33", _oBuns].Value2 = "A";
                    // The letter cells are centred horizontally, while the other table cells are
                    // only top-aligned. They set no wrap, since a single letter fits in width 9.
                    XLSheet2.Range["A33", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["A33", _oBuns].Borders.Value = true;
                    // All 25 letter cells write the same width of 9. Removing any one of these
                    // writes changes nothing. Column A would return to 55 only if all of them were
                    // removed.
                    XLSheet2.Range["A33", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["A33", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A33", _oBuns].Font.Size = 10;

                    // Row 34 holds B. Its offset from row 33 is 1, and B is the letter after A.
                    XLSheet2.Range["A34", _oBuns].Value2 = "B";
                    XLSheet2.Range["A34", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["A34", _oBuns].Borders.Value = true;
                    XLSheet2.Range["A34", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["A34", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A34", _oBuns].Font.Size = 10;

                    XLSheet2.Range["A35", _oBuns].Value2 = "C";
                    XLSheet2.Range["A35", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["A35", _oBuns].Borders.Value = true;
                    XLSheet2.Range["A35", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["A35", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A35", _oBuns].Font.Size = 10;

                    XLSheet2.Range["A36", _oBuns].Value2 = "D";
                    XLSheet2.Range["A36", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["A36", _oBuns].Borders.Value = true;
                    XLSheet2.Range["A36", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["A36", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A36", _oBuns].Font.Size = 10;

                    XLSheet2.Range["A37", _oBuns].Value2 = "E";
                    XLSheet2.Range["A37", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["A37", _oBuns].Borders.Value = true;
                    XLSheet2.Range["A37", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["A37", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A37", _oBuns].Font.Size = 10;

                    XLSheet2.Range["A38", _oBuns].Value2 = "F";
                    XLSheet2.Range["A38", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["A38", _oBuns].Borders.Value = true;
                    XLSheet2.Range["A38", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["A38", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A38", _oBuns].Font.Size = 10;

                    XLSheet2.Range["A39", _oBuns].Value2 = "G";
                    XLSheet2.Range["A39", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["A39", _oBuns].Borders.Value = true;
                    XLSheet2.Range["A39", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["A39", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A39", _oBuns].Font.Size = 10;

                    XLSheet2.Range["A40", _oBuns].Value2 = "H";
                    XLSheet2.Range["A40", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["A40", _oBuns].Borders.Value = true;
                    XLSheet2.Range["A40", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["A40", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A40", _oBuns].Font.Size = 10;

                    XLSheet2.Range["A41", _oBuns].Value2 = "I";
                    XLSheet2.Range["A41", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["A41", _oBuns].Borders.Value = true;
                    XLSheet2.Range["A41", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["A41", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A41", _oBuns].Font.Size = 10;

                    XLSheet2.Range["A42", _oBuns].Value2 = "J";
                    XLSheet2.Range["A42", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["A42", _oBuns].Borders.Value = true;
                    XLSheet2.Range["A42", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["A42", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A42", _oBuns].Font.Size = 10;

                    XLSheet2.Range["A43", _oBuns].Value2 = "K";
                    XLSheet2.Range["A43", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["A43", _oBuns].Borders.Value = true;
                    XLSheet2.Range["A43", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["A43", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A43", _oBuns].Font.Size = 10;

                    XLSheet2.Range["A44", _oBuns].Value2 = "L";
                    XLSheet2.Range["A44", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["A44", _oBuns].Borders.Value = true;
                    XLSheet2.Range["A44", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["A44", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A44", _oBuns].Font.Size = 10;

                    // Row 45 holds M: 45 - 33 = 12, and M is the thirteenth letter when A counts
                    // as offset 0.
                    XLSheet2.Range["A45", _oBuns].Value2 = "M";
                    XLSheet2.Range["A45", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["A45", _oBuns].Borders.Value = true;
                    XLSheet2.Range["A45", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["A45", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A45", _oBuns].Font.Size = 10;

                    XLSheet2.Range["A46", _oBuns].Value2 = "N";
                    XLSheet2.Range["A46", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["A46", _oBuns].Borders.Value = true;
                    XLSheet2.Range["A46", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["A46", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A46", _oBuns].Font.Size = 10;

                    XLSheet2.Range["A47", _oBuns].Value2 = "O";
                    XLSheet2.Range["A47", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["A47", _oBuns].Borders.Value = true;
                    XLSheet2.Range["A47", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["A47", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A47", _oBuns].Font.Size = 10;

                    XLSheet2.Range["A48", _oBuns].Value2 = "P";
                    XLSheet2.Range["A48", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["A48", _oBuns].Borders.Value = true;
                    XLSheet2.Range["A48", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["A48", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A48", _oBuns].Font.Size = 10;

                    XLSheet2.Range["A49", _oBuns].Value2 = "Q";
                    XLSheet2.Range["A49", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["A49", _oBuns].Borders.Value = true;
                    XLSheet2.Range["A49", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["A49", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A49", _oBuns].Font.Size = 10;

                    XLSheet2.Range["A50", _oBuns].Value2 = "R";
                    XLSheet2.Range["A50", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["A50", _oBuns].Borders.Value = true;
                    XLSheet2.Range["A50", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["A50", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A50", _oBuns].Font.Size = 10;

                    XLSheet2.Range["A51", _oBuns].Value2 = "S";
                    XLSheet2.Range["A51", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["A51", _oBuns].Borders.Value = true;
                    XLSheet2.Range["A51", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["A51", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A51", _oBuns].Font.Size = 10;

                    XLSheet2.Range["A52", _oBuns].Value2 = "T";
                    XLSheet2.Range["A52", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["A52", _oBuns].Borders.Value = true;
                    XLSheet2.Range["A52", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["A52", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A52", _oBuns].Font.Size = 10;

                    XLSheet2.Range["A53", _oBuns].Value2 = "U";
                    XLSheet2.Range["A53", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["A53", _oBuns].Borders.Value = true;
                    XLSheet2.Range["A53", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["A53", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A53", _oBuns].Font.Size = 10;

                    XLSheet2.Range["A54", _oBuns].Value2 = "V";
                    XLSheet2.Range["A54", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["A54", _oBuns].Borders.Value = true;
                    XLSheet2.Range["A54", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["A54", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A54", _oBuns].Font.Size = 10;

                    XLSheet2.Range["A55", _oBuns].Value2 = "W";
                    XLSheet2.Range["A55", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["A55", _oBuns].Borders.Value = true;
                    XLSheet2.Range["A55", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["A55", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A55", _oBuns].Font.Size = 10;

                    XLSheet2.Range["A56", _oBuns].Value2 = "X";
                    XLSheet2.Range["A56", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["A56", _oBuns].Borders.Value = true;
                    XLSheet2.Range["A56", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["A56", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A56", _oBuns].Font.Size = 10;

                    // Y on row 57 is the 25th and last letter. The table stops here, so no row
                    // describes a column Z or beyond.
                    XLSheet2.Range["A57", _oBuns].Value2 = "Y";
                    XLSheet2.Range["A57", _oBuns].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    XLSheet2.Range["A57", _oBuns].Borders.Value = true;
                    XLSheet2.Range["A57", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["A57", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["A57", _oBuns].Font.Size = 10;

                    // The numbers in parentheses are part of the displayed header text and are
                    // written as they stand.
                    XLSheet2.Range["B33", _oBuns].Value2 = "Employee Serial No (327)";
                    // The header texts in column B set no wrap, unlike the row 32 headers. A text
                    // wider than column B does not run into column C, because C always holds a
                    // description on these rows. Excel then shows only the part that fits in the
                    // cell.
                    XLSheet2.Range["B33", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B33", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B33", _oBuns].ColumnWidth = 28;
                    XLSheet2.Range["B33", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B33", _oBuns].Font.Size = 10;

                    XLSheet2.Range["B34", _oBuns].Value2 = "PAN of the Employee (328)";
                    XLSheet2.Range["B34", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B34", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B34", _oBuns].ColumnWidth = 28;
                    XLSheet2.Range["B34", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B34", _oBuns].Font.Size = 10;

                    XLSheet2.Range["B35", _oBuns].Value2 = "Name of the Employee (329)";
                    XLSheet2.Range["B35", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B35", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B35", _oBuns].ColumnWidth = 28;
                    XLSheet2.Range["B35", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B35", _oBuns].Font.Size = 10;

                    XLSheet2.Range["B36", _oBuns].Value2 = "Category of the Employee (330)";
                    XLSheet2.Range["B36", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B36", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B36", _oBuns].ColumnWidth = 28;
                    XLSheet2.Range["B36", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B36", _oBuns].Font.Size = 10;

                    // The From Date and To Date rows share the same bracketed number. Both are
                    // typed Date in column D and have no value in column F.
                    XLSheet2.Range["B37", _oBuns].Value2 = "Period of employment : From Date (dd/mm/yyyy) (331)";
                    XLSheet2.Range["B37", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B37", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B37", _oBuns].ColumnWidth = 28;
                    XLSheet2.Range["B37", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B37", _oBuns].Font.Size = 10;

                    XLSheet2.Range["B38", _oBuns].Value2 = "Period of employment : To Date (dd/mm/yyyy) (331)";
                    XLSheet2.Range["B38", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B38", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B38", _oBuns].ColumnWidth = 28;
                    XLSheet2.Range["B38", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B38", _oBuns].Font.Size = 10;

                    XLSheet2.Range["B39", _oBuns].Value2 = "Total Salary(332)";
                    XLSheet2.Range["B39", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B39", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B39", _oBuns].ColumnWidth = 28;
                    XLSheet2.Range["B39", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B39", _oBuns].Font.Size = 10;

                    // Rows 40 and 41 carry no bracketed number. The total for 16(iii) on row 42
                    // does.
                    XLSheet2.Range["B40", _oBuns].Value2 = "Gross Deduction under section 16(ii)";
                    XLSheet2.Range["B40", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B40", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B40", _oBuns].ColumnWidth = 28;
                    XLSheet2.Range["B40", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B40", _oBuns].Font.Size = 10;

                    XLSheet2.Range["B41", _oBuns].Value2 = "Gross Deduction under section 16(iii)";
                    XLSheet2.Range["B41", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B41", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B41", _oBuns].ColumnWidth = 28;
                    XLSheet2.Range["B41", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B41", _oBuns].Font.Size = 10;

                    XLSheet2.Range["B42", _oBuns].Value2 = "Gross Total Deduction under section 16(iii) (333)";
                    XLSheet2.Range["B42", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B42", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B42", _oBuns].ColumnWidth = 28;
                    XLSheet2.Range["B42", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B42", _oBuns].Font.Size = 10;

                    XLSheet2.Range["B43", _oBuns].Value2 = "Income Chargeable under head Salaries(334)";
                    XLSheet2.Range["B43", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B43", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B43", _oBuns].ColumnWidth = 28;
                    XLSheet2.Range["B43", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B43", _oBuns].Font.Size = 10;

                    XLSheet2.Range["B44", _oBuns].Value2 = "Income other than Salary (335)";
                    XLSheet2.Range["B44", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B44", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B44", _oBuns].ColumnWidth = 28;
                    XLSheet2.Range["B44", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B44", _oBuns].Font.Size = 10;

                    XLSheet2.Range["B45", _oBuns].Value2 = "Gross Total Income(336)";
                    XLSheet2.Range["B45", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B45", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B45", _oBuns].ColumnWidth = 28;
                    XLSheet2.Range["B45", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B45", _oBuns].Font.Size = 10;

                    // Rows 46 to 48 split the Chapter VIA deduction into three parts with no
                    // bracketed numbers. Their total follows on row 49.
                    XLSheet2.Range["B46", _oBuns].Value2 = "Deduction under Chapter VIA under section 80CCE";
                    XLSheet2.Range["B46", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B46", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B46", _oBuns].ColumnWidth = 28;
                    XLSheet2.Range["B46", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B46", _oBuns].Font.Size = 10;

                    XLSheet2.Range["B47", _oBuns].Value2 = "Deduction under Chapter VIA under section 80CCF";
                    XLSheet2.Range["B47", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B47", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B47", _oBuns].ColumnWidth = 28;
                    XLSheet2.Range["B47", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B47", _oBuns].Font.Size = 10;

                    XLSheet2.Range["B48", _oBuns].Value2 = "Deduction under Chapter VIA under Other sections";
                    XLSheet2.Range["B48", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B48", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B48", _oBuns].ColumnWidth = 28;
                    XLSheet2.Range["B48", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B48", _oBuns].Font.Size = 10;

                    XLSheet2.Range["B49", _oBuns].Value2 = "Gross Total Deduction under chapter VIA (339)";
                    XLSheet2.Range["B49", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B49", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B49", _oBuns].ColumnWidth = 28;
                    XLSheet2.Range["B49", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B49", _oBuns].Font.Size = 10;

                    XLSheet2.Range["B50", _oBuns].Value2 = "Total Taxable Income (340)";
                    XLSheet2.Range["B50", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B50", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B50", _oBuns].ColumnWidth = 28;
                    XLSheet2.Range["B50", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B50", _oBuns].Font.Size = 10;

                    XLSheet2.Range["B51", _oBuns].Value2 = "Income Tax on Total Income (341)";
                    XLSheet2.Range["B51", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B51", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B51", _oBuns].ColumnWidth = 28;
                    XLSheet2.Range["B51", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B51", _oBuns].Font.Size = 10;

                    XLSheet2.Range["B52", _oBuns].Value2 = "Surcharge (342)";
                    XLSheet2.Range["B52", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B52", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B52", _oBuns].ColumnWidth = 28;
                    XLSheet2.Range["B52", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B52", _oBuns].Font.Size = 10;

                    XLSheet2.Range["B53", _oBuns].Value2 = "Education Cess (343)";
                    XLSheet2.Range["B53", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B53", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B53", _oBuns].ColumnWidth = 28;
                    XLSheet2.Range["B53", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B53", _oBuns].Font.Size = 10;

                    XLSheet2.Range["B54", _oBuns].Value2 = "Income Tax Releif under section 89 (344)";
                    XLSheet2.Range["B54", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B54", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B54", _oBuns].ColumnWidth = 28;
                    XLSheet2.Range["B54", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B54", _oBuns].Font.Size = 10;

                    XLSheet2.Range["B55", _oBuns].Value2 = "Net Tax Payable (345)";
                    XLSheet2.Range["B55", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B55", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B55", _oBuns].ColumnWidth = 28;
                    XLSheet2.Range["B55", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B55", _oBuns].Font.Size = 10;

                    XLSheet2.Range["B56", _oBuns].Value2 = "Total TDS Deducted (346)";
                    XLSheet2.Range["B56", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B56", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B56", _oBuns].ColumnWidth = 28;
                    XLSheet2.Range["B56", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B56", _oBuns].Font.Size = 10;

                    // Row 57's header closes column B of the table.
                    XLSheet2.Range["B57", _oBuns].Value2 = "Shortfall/Excess Deduction of Tax(347)";
                    XLSheet2.Range["B57", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["B57", _oBuns].Borders.Value = true;
                    XLSheet2.Range["B57", _oBuns].ColumnWidth = 28;
                    XLSheet2.Range["B57", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["B57", _oBuns].Font.Size = 10;

                    // Column C holds the free-text description for each row, and the same row's
                    // entries in B, D, E and F belong to it.
                    XLSheet2.Range["C33", _oBuns].Value2 = "Running serial no to indicate detail record no.";
                    // The description cells are top-aligned and bordered but set no wrap. With
                    // column C at 110, each sentence shows on one line only as far as that width
                    // allows.
                    XLSheet2.Range["C33", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C33", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C33", _oBuns].ColumnWidth = 110;
                    XLSheet2.Range["C33", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C33", _oBuns].Font.Size = 10;

                    XLSheet2.Range["C34", _oBuns].Value2 = "PAN of the employee.";
                    XLSheet2.Range["C34", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C34", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C34", _oBuns].ColumnWidth = 110;
                    XLSheet2.Range["C34", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C34", _oBuns].Font.Size = 10;

                    XLSheet2.Range["C35", _oBuns].Value2 = "Mention the Name of the employee.";
                    XLSheet2.Range["C35", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C35", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C35", _oBuns].ColumnWidth = 110;
                    XLSheet2.Range["C35", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C35", _oBuns].Font.Size = 10;

                    XLSheet2.Range["C36", _oBuns].Value2 = "Mention the Category of the employee. G for General, W for Woman, S for Senior Citizen.";
                    XLSheet2.Range["C36", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C36", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C36", _oBuns].ColumnWidth = 110;
                    XLSheet2.Range["C36", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C36", _oBuns].Font.Size = 10;

                    // Rows 37 and 38 describe the start and end of the employment period. D37 and
                    // D38 type them as Date, and their headers in column B give the dd/mm/yyyy
                    // pattern.
                    XLSheet2.Range["C37", _oBuns].Value2 = "Mention the From date of period of employment.";
                    XLSheet2.Range["C37", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C37", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C37", _oBuns].ColumnWidth = 110;
                    XLSheet2.Range["C37", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C37", _oBuns].Font.Size = 10;

                    XLSheet2.Range["C38", _oBuns].Value2 = "Mention the From to of period of employment.";
                    XLSheet2.Range["C38", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C38", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C38", _oBuns].ColumnWidth = 110;
                    XLSheet2.Range["C38", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C38", _oBuns].Font.Size = 10;

                    XLSheet2.Range["C39", _oBuns].Value2 = "Mention the Total Salary of the Employee.";
                    XLSheet2.Range["C39", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C39", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C39", _oBuns].ColumnWidth = 110;
                    XLSheet2.Range["C39", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C39", _oBuns].Font.Size = 10;

                    XLSheet2.Range["C40", _oBuns].Value2 = "Mention the Gross Deduction under section 16(ii) of the Employee.";
                    XLSheet2.Range["C40", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C40", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C40", _oBuns].ColumnWidth = 110;
                    XLSheet2.Range["C40", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C40", _oBuns].Font.Size = 10;

                    XLSheet2.Range["C41", _oBuns].Value2 = "Mention the Total Salary of the Employee.";
                    XLSheet2.Range["C41", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C41", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C41", _oBuns].ColumnWidth = 110;
                    XLSheet2.Range["C41", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C41", _oBuns].Font.Size = 10;

                    XLSheet2.Range["C42", _oBuns].Value2 = "Mention the Gross Deduction under section 16(iii) of the Employee.";
                    XLSheet2.Range["C42", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C42", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C42", _oBuns].ColumnWidth = 110;
                    XLSheet2.Range["C42", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C42", _oBuns].Font.Size = 10;

                    // Row 43's description begins with "This field shows" rather than "Mention
                    // the". Rows 45, 49, 50 and 57 use the same wording.
                    XLSheet2.Range["C43", _oBuns].Value2 = "This field shows Income Chargeable under head Salaries.";
                    XLSheet2.Range["C43", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C43", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C43", _oBuns].ColumnWidth = 110;
                    XLSheet2.Range["C43", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C43", _oBuns].Font.Size = 10;

                    XLSheet2.Range["C44", _oBuns].Value2 = "Mention the Income other than Salary of the Employee.";
                    XLSheet2.Range["C44", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C44", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C44", _oBuns].ColumnWidth = 110;
                    XLSheet2.Range["C44", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C44", _oBuns].Font.Size = 10;

                    XLSheet2.Range["C45", _oBuns].Value2 = "This field shows Gross Total Income under head Salaries.";
                    XLSheet2.Range["C45", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C45", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C45", _oBuns].ColumnWidth = 110;
                    XLSheet2.Range["C45", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C45", _oBuns].Font.Size = 10;

                    XLSheet2.Range["C46", _oBuns].Value2 = "Mention the Deduction under Chapter VIA under section 80CCE of the Employee.";
                    XLSheet2.Range["C46", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C46", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C46", _oBuns].ColumnWidth = 110;
                    XLSheet2.Range["C46", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C46", _oBuns].Font.Size = 10;

                    XLSheet2.Range["C47", _oBuns].Value2 = "Mention the Deduction under Chapter VIA under section 80CCF of the Employee.";
                    XLSheet2.Range["C47", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C47", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C47", _oBuns].ColumnWidth = 110;
                    XLSheet2.Range["C47", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C47", _oBuns].Font.Size = 10;

                    XLSheet2.Range["C48", _oBuns].Value2 = "Mention the Deduction under Chapter VIA under Other sections of the Employee.";
                    XLSheet2.Range["C48", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C48", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C48", _oBuns].ColumnWidth = 110;
                    XLSheet2.Range["C48", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C48", _oBuns].Font.Size = 10;

                    XLSheet2.Range["C49", _oBuns].Value2 = "This field shows Gross Total Deduction under chapter VIA under head Salaries.";
                    XLSheet2.Range["C49", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C49", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C49", _oBuns].ColumnWidth = 110;
                    XLSheet2.Range["C49", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C49", _oBuns].Font.Size = 10;

                    XLSheet2.Range["C50", _oBuns].Value2 = "This field shows Gross Total Taxable Income under chapter VIA under head Salaries.";
                    XLSheet2.Range["C50", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C50", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C50", _oBuns].ColumnWidth = 110;
                    XLSheet2.Range["C50", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C50", _oBuns].Font.Size = 10;

                    XLSheet2.Range["C51", _oBuns].Value2 = "Mention the Income Tax on Total Income of the Employee.";
                    XLSheet2.Range["C51", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C51", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C51", _oBuns].ColumnWidth = 110;
                    XLSheet2.Range["C51", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C51", _oBuns].Font.Size = 10;

                    XLSheet2.Range["C52", _oBuns].Value2 = "Mention the Surcharge of the Employee.";
                    XLSheet2.Range["C52", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C52", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C52", _oBuns].ColumnWidth = 110;
                    XLSheet2.Range["C52", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C52", _oBuns].Font.Size = 10;

                    XLSheet2.Range["C53", _oBuns].Value2 = "Mention the Education Cess of the Employee.";
                    XLSheet2.Range["C53", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C53", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C53", _oBuns].ColumnWidth = 110;
                    XLSheet2.Range["C53", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C53", _oBuns].Font.Size = 10;

                    XLSheet2.Range["C54", _oBuns].Value2 = "Mention the Income Tax Releif under section 89 of the Employee.";
                    XLSheet2.Range["C54", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C54", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C54", _oBuns].ColumnWidth = 110;
                    XLSheet2.Range["C54", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C54", _oBuns].Font.Size = 10;

                    XLSheet2.Range["C55", _oBuns].Value2 = "Mention the Net Tax Payable of the Employee.";
                    XLSheet2.Range["C55", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C55", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C55", _oBuns].ColumnWidth = 110;
                    XLSheet2.Range["C55", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C55", _oBuns].Font.Size = 10;

                    XLSheet2.Range["C56", _oBuns].Value2 = "Mention the Total TDS Deducted  of the Employee.";
                    XLSheet2.Range["C56", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C56", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C56", _oBuns].ColumnWidth = 110;
                    XLSheet2.Range["C56", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C56", _oBuns].Font.Size = 10;

                    XLSheet2.Range["C57", _oBuns].Value2 = "This field shows Shortfall/Excess Deduction of Tax.";
                    XLSheet2.Range["C57", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["C57", _oBuns].Borders.Value = true;
                    XLSheet2.Range["C57", _oBuns].ColumnWidth = 110;
                    XLSheet2.Range["C57", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["C57", _oBuns].Font.Size = 10;

                    // Column D gives the expected data type for the same row: Numeric, Text or
                    // Date.
                    XLSheet2.Range["D33", _oBuns].Value2 = "Numeric";
                    // Column D's type words are plain strings. Width 9 on each D cell leaves
                    // column D 9 wide in the end, replacing the 55 set on D32.
                    XLSheet2.Range["D33", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D33", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D33", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["D33", _oBuns].Font.Name = "Drial";
                    XLSheet2.Range["D33", _oBuns].Font.Size = 10;

                    // The PAN row is typed Text, and F34 gives it a limit of 10. The employee name
                    // on the next row is also Text, with a limit of 75.
                    XLSheet2.Range["D34", _oBuns].Value2 = "Text";
                    XLSheet2.Range["D34", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D34", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D34", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["D34", _oBuns].Font.Name = "Drial";
                    XLSheet2.Range["D34", _oBuns].Font.Size = 10;

                    XLSheet2.Range["D35", _oBuns].Value2 = "Text";
                    XLSheet2.Range["D35", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D35", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D35", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["D35", _oBuns].Font.Name = "Drial";
                    XLSheet2.Range["D35", _oBuns].Font.Size = 10;

                    XLSheet2.Range["D36", _oBuns].Value2 = "Numeric";
                    XLSheet2.Range["D36", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D36", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D36", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["D36", _oBuns].Font.Name = "Drial";
                    XLSheet2.Range["D36", _oBuns].Font.Size = 10;

                    // D37 and D38 are the only two rows typed Date.
                    XLSheet2.Range["D37", _oBuns].Value2 = "Date";
                    XLSheet2.Range["D37", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D37", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D37", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["D37", _oBuns].Font.Name = "Drial";
                    XLSheet2.Range["D37", _oBuns].Font.Size = 10;

                    XLSheet2.Range["D38", _oBuns].Value2 = "Date";
                    XLSheet2.Range["D38", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D38", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D38", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["D38", _oBuns].Font.Name = "Drial";
                    XLSheet2.Range["D38", _oBuns].Font.Size = 10;

                    // From row 39 down to row 57 every type is Numeric: 19 rows in a row, matching
                    // the 19 rows whose limit in column F is 15.
                    XLSheet2.Range["D39", _oBuns].Value2 = "Numeric";
                    XLSheet2.Range["D39", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D39", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D39", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["D39", _oBuns].Font.Name = "Drial";
                    XLSheet2.Range["D39", _oBuns].Font.Size = 10;

                    XLSheet2.Range["D40", _oBuns].Value2 = "Numeric";
                    XLSheet2.Range["D40", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D40", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D40", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["D40", _oBuns].Font.Name = "Drial";
                    XLSheet2.Range["D40", _oBuns].Font.Size = 10;

                    XLSheet2.Range["D41", _oBuns].Value2 = "Numeric";
                    XLSheet2.Range["D41", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D41", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D41", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["D41", _oBuns].Font.Name = "Drial";
                    XLSheet2.Range["D41", _oBuns].Font.Size = 10;

                    XLSheet2.Range["D42", _oBuns].Value2 = "Numeric";
                    XLSheet2.Range["D42", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D42", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D42", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["D42", _oBuns].Font.Name = "Drial";
                    XLSheet2.Range["D42", _oBuns].Font.Size = 10;

                    XLSheet2.Range["D43", _oBuns].Value2 = "Numeric";
                    XLSheet2.Range["D43", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D43", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D43", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["D43", _oBuns].Font.Name = "Drial";
                    XLSheet2.Range["D43", _oBuns].Font.Size = 10;

                    XLSheet2.Range["D44", _oBuns].Value2 = "Numeric";
                    XLSheet2.Range["D44", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D44", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D44", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["D44", _oBuns].Font.Name = "Drial";
                    XLSheet2.Range["D44", _oBuns].Font.Size = 10;

                    XLSheet2.Range["D45", _oBuns].Value2 = "Numeric";
                    XLSheet2.Range["D45", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D45", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D45", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["D45", _oBuns].Font.Name = "Drial";
                    XLSheet2.Range["D45", _oBuns].Font.Size = 10;

                    XLSheet2.Range["D46", _oBuns].Value2 = "Numeric";
                    XLSheet2.Range["D46", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D46", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D46", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["D46", _oBuns].Font.Name = "Drial";
                    XLSheet2.Range["D46", _oBuns].Font.Size = 10;

                    XLSheet2.Range["D47", _oBuns].Value2 = "Numeric";
                    XLSheet2.Range["D47", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D47", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D47", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["D47", _oBuns].Font.Name = "Drial";
                    XLSheet2.Range["D47", _oBuns].Font.Size = 10;

                    XLSheet2.Range["D48", _oBuns].Value2 = "Numeric";
                    XLSheet2.Range["D48", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D48", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D48", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["D48", _oBuns].Font.Name = "Drial";
                    XLSheet2.Range["D48", _oBuns].Font.Size = 10;

                    XLSheet2.Range["D49", _oBuns].Value2 = "Numeric";
                    XLSheet2.Range["D49", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D49", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D49", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["D49", _oBuns].Font.Name = "Drial";
                    XLSheet2.Range["D49", _oBuns].Font.Size = 10;

                    XLSheet2.Range["D50", _oBuns].Value2 = "Numeric";
                    XLSheet2.Range["D50", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D50", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D50", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["D50", _oBuns].Font.Name = "Drial";
                    XLSheet2.Range["D50", _oBuns].Font.Size = 10;

                    XLSheet2.Range["D51", _oBuns].Value2 = "Numeric";
                    XLSheet2.Range["D51", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D51", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D51", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["D51", _oBuns].Font.Name = "Drial";
                    XLSheet2.Range["D51", _oBuns].Font.Size = 10;

                    XLSheet2.Range["D52", _oBuns].Value2 = "Numeric";
                    XLSheet2.Range["D52", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D52", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D52", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["D52", _oBuns].Font.Name = "Drial";
                    XLSheet2.Range["D52", _oBuns].Font.Size = 10;

                    XLSheet2.Range["D53", _oBuns].Value2 = "Numeric";
                    XLSheet2.Range["D53", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D53", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D53", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["D53", _oBuns].Font.Name = "Drial";
                    XLSheet2.Range["D53", _oBuns].Font.Size = 10;

                    XLSheet2.Range["D54", _oBuns].Value2 = "Numeric";
                    XLSheet2.Range["D54", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D54", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D54", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["D54", _oBuns].Font.Name = "Drial";
                    XLSheet2.Range["D54", _oBuns].Font.Size = 10;

                    XLSheet2.Range["D55", _oBuns].Value2 = "Numeric";
                    XLSheet2.Range["D55", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D55", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D55", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["D55", _oBuns].Font.Name = "Drial";
                    XLSheet2.Range["D55", _oBuns].Font.Size = 10;

                    XLSheet2.Range["D56", _oBuns].Value2 = "Numeric";
                    XLSheet2.Range["D56", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D56", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D56", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["D56", _oBuns].Font.Name = "Drial";
                    XLSheet2.Range["D56", _oBuns].Font.Size = 10;

                    XLSheet2.Range["D57", _oBuns].Value2 = "Numeric";
                    XLSheet2.Range["D57", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["D57", _oBuns].Borders.Value = true;
                    XLSheet2.Range["D57", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["D57", _oBuns].Font.Name = "Drial";
                    XLSheet2.Range["D57", _oBuns].Font.Size = 10;


                    // Column E marks each column as Mandatory or Optional. This matches the yellow
                    // and green header legend written in rows 4 and 5.
                    XLSheet2.Range["E33", _oBuns].Value2 = "Mandatory";
                    // Rows 33 to 39 are all Mandatory, seven in a row, running from the serial
                    // number to the total salary.
                    XLSheet2.Range["E33", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E33", _oBuns].Borders.Value = true;
                    // Width 9 on these cells is what column E finally keeps, replacing the 55 set
                    // on E32.
                    XLSheet2.Range["E33", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["E33", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E33", _oBuns].Font.Size = 10;

                    XLSheet2.Range["E34", _oBuns].Value2 = "Mandatory";
                    XLSheet2.Range["E34", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E34", _oBuns].Borders.Value = true;
                    XLSheet2.Range["E34", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["E34", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E34", _oBuns].Font.Size = 10;

                    XLSheet2.Range["E35", _oBuns].Value2 = "Mandatory";
                    XLSheet2.Range["E35", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E35", _oBuns].Borders.Value = true;
                    XLSheet2.Range["E35", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["E35", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E35", _oBuns].Font.Size = 10;

                    XLSheet2.Range["E36", _oBuns].Value2 = "Mandatory";
                    XLSheet2.Range["E36", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E36", _oBuns].Borders.Value = true;
                    XLSheet2.Range["E36", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["E36", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E36", _oBuns].Font.Size = 10;

                    XLSheet2.Range["E37", _oBuns].Value2 = "Mandatory";
                    XLSheet2.Range["E37", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E37", _oBuns].Borders.Value = true;
                    XLSheet2.Range["E37", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["E37", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E37", _oBuns].Font.Size = 10;

                    XLSheet2.Range["E38", _oBuns].Value2 = "Mandatory";
                    XLSheet2.Range["E38", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E38", _oBuns].Borders.Value = true;
                    XLSheet2.Range["E38", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["E38", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E38", _oBuns].Font.Size = 10;

                    XLSheet2.Range["E39", _oBuns].Value2 = "Mandatory";
                    XLSheet2.Range["E39", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E39", _oBuns].Borders.Value = true;
                    XLSheet2.Range["E39", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["E39", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E39", _oBuns].Font.Size = 10;

                    // Row 40 is the first Optional row, and rows 40 to 42 are all Optional.
                    XLSheet2.Range["E40", _oBuns].Value2 = "Optional";
                    XLSheet2.Range["E40", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E40", _oBuns].Borders.Value = true;
                    XLSheet2.Range["E40", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["E40", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E40", _oBuns].Font.Size = 10;

                    XLSheet2.Range["E41", _oBuns].Value2 = "Optional";
                    XLSheet2.Range["E41", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E41", _oBuns].Borders.Value = true;
                    XLSheet2.Range["E41", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["E41", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E41", _oBuns].Font.Size = 10;

                    XLSheet2.Range["E42", _oBuns].Value2 = "Optional";
                    XLSheet2.Range["E42", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E42", _oBuns].Borders.Value = true;
                    XLSheet2.Range["E42", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["E42", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E42", _oBuns].Font.Size = 10;

                    // Row 43 switches back to Mandatory between two runs of Optional rows.
                    XLSheet2.Range["E43", _oBuns].Value2 = "Mandatory";
                    XLSheet2.Range["E43", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E43", _oBuns].Borders.Value = true;
                    XLSheet2.Range["E43", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["E43", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E43", _oBuns].Font.Size = 10;

                    XLSheet2.Range["E44", _oBuns].Value2 = "Optional";
                    XLSheet2.Range["E44", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E44", _oBuns].Borders.Value = true;
                    XLSheet2.Range["E44", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["E44", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E44", _oBuns].Font.Size = 10;

                    // Row 45 is Mandatory and sits between the Optional rows 44 and 46.
                    XLSheet2.Range["E45", _oBuns].Value2 = "Mandatory";
                    XLSheet2.Range["E45", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E45", _oBuns].Borders.Value = true;
                    XLSheet2.Range["E45", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["E45", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E45", _oBuns].Font.Size = 10;

                    XLSheet2.Range["E46", _oBuns].Value2 = "Optional";
                    XLSheet2.Range["E46", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E46", _oBuns].Borders.Value = true;
                    XLSheet2.Range["E46", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["E46", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E46", _oBuns].Font.Size = 10;

                    XLSheet2.Range["E47", _oBuns].Value2 = "Optional";
                    XLSheet2.Range["E47", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E47", _oBuns].Borders.Value = true;
                    XLSheet2.Range["E47", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["E47", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E47", _oBuns].Font.Size = 10;

                    XLSheet2.Range["E48", _oBuns].Value2 = "Optional";
                    XLSheet2.Range["E48", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E48", _oBuns].Borders.Value = true;
                    XLSheet2.Range["E48", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["E48", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E48", _oBuns].Font.Size = 10;

                    XLSheet2.Range["E49", _oBuns].Value2 = "Optional";
                    XLSheet2.Range["E49", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E49", _oBuns].Borders.Value = true;
                    XLSheet2.Range["E49", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["E49", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E49", _oBuns].Font.Size = 10;

                    // Row 50 is the last Mandatory row. Counting rows 33 to 39, 43, 45 and 50
                    // gives the ten Mandatory entries.
                    XLSheet2.Range["E50", _oBuns].Value2 = "Mandatory";
                    XLSheet2.Range["E50", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E50", _oBuns].Borders.Value = true;
                    XLSheet2.Range["E50", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["E50", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E50", _oBuns].Font.Size = 10;

                    // From row 51 to row 57, all seven entries are Optional.
                    XLSheet2.Range["E51", _oBuns].Value2 = "Optional";
                    XLSheet2.Range["E51", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E51", _oBuns].Borders.Value = true;
                    XLSheet2.Range["E51", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["E51", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E51", _oBuns].Font.Size = 10;

                    XLSheet2.Range["E52", _oBuns].Value2 = "Optional";
                    XLSheet2.Range["E52", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E52", _oBuns].Borders.Value = true;
                    XLSheet2.Range["E52", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["E52", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E52", _oBuns].Font.Size = 10;

                    XLSheet2.Range["E53", _oBuns].Value2 = "Optional";
                    XLSheet2.Range["E53", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E53", _oBuns].Borders.Value = true;
                    XLSheet2.Range["E53", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["E53", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E53", _oBuns].Font.Size = 10;

                    XLSheet2.Range["E54", _oBuns].Value2 = "Optional";
                    XLSheet2.Range["E54", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E54", _oBuns].Borders.Value = true;
                    XLSheet2.Range["E54", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["E54", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E54", _oBuns].Font.Size = 10;

                    XLSheet2.Range["E55", _oBuns].Value2 = "Optional";
                    XLSheet2.Range["E55", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E55", _oBuns].Borders.Value = true;
                    XLSheet2.Range["E55", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["E55", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E55", _oBuns].Font.Size = 10;

                    XLSheet2.Range["E56", _oBuns].Value2 = "Optional";
                    XLSheet2.Range["E56", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E56", _oBuns].Borders.Value = true;
                    XLSheet2.Range["E56", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["E56", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E56", _oBuns].Font.Size = 10;

                    XLSheet2.Range["E57", _oBuns].Value2 = "Optional";
                    XLSheet2.Range["E57", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["E57", _oBuns].Borders.Value = true;
                    XLSheet2.Range["E57", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["E57", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["E57", _oBuns].Font.Size = 10;


                    // F33, F37 and F38 get borders and a font but no value, so no maximum length
                    // is shown for those rows.
                    XLSheet2.Range["F33", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    // F33 still gets its alignment, border, width and font, so the empty cell
                    // keeps the table's grid unbroken.
                    XLSheet2.Range["F33", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F33", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["F33", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F33", _oBuns].Font.Size = 10;

                    // Column F holds each column's maximum length, written as text.
                    XLSheet2.Range["F34", _oBuns].Value2 = "10";
                    // F34 holds 10, the limit for the PAN row. Its width of 9 is shared by the
                    // whole of column F, which ends up 9 wide.
                    XLSheet2.Range["F34", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["F34", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F34", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["F34", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F34", _oBuns].Font.Size = 10;

                    // 75 is the limit for the name row and the largest value in column F.
                    XLSheet2.Range["F35", _oBuns].Value2 = "75";
                    XLSheet2.Range["F35", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["F35", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F35", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["F35", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F35", _oBuns].Font.Size = 10;

                    // 1 matches the single-letter category codes that C36 lists for the same row.
                    XLSheet2.Range["F36", _oBuns].Value2 = "1";
                    XLSheet2.Range["F36", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["F36", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F36", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["F36", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F36", _oBuns].Font.Size = 10;

                    XLSheet2.Range["F37", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["F37", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F37", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["F37", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F37", _oBuns].Font.Size = 10;

                    XLSheet2.Range["F38", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["F38", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F38", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["F38", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F38", _oBuns].Font.Size = 10;

                    // From row 39 through row 57 every limit is 15. These are the same 19 rows
                    // that column D types as Numeric.
                    XLSheet2.Range["F39", _oBuns].Value2 = "15";
                    XLSheet2.Range["F39", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["F39", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F39", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["F39", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F39", _oBuns].Font.Size = 10;

                    XLSheet2.Range["F40", _oBuns].Value2 = "15";
                    XLSheet2.Range["F40", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["F40", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F40", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["F40", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F40", _oBuns].Font.Size = 10;

                    XLSheet2.Range["F41", _oBuns].Value2 = "15";
                    XLSheet2.Range["F41", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["F41", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F41", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["F41", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F41", _oBuns].Font.Size = 10;

                    XLSheet2.Range["F42", _oBuns].Value2 = "15";
                    XLSheet2.Range["F42", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["F42", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F42", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["F42", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F42", _oBuns].Font.Size = 10;

                    XLSheet2.Range["F43", _oBuns].Value2 = "15";
                    XLSheet2.Range["F43", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["F43", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F43", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["F43", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F43", _oBuns].Font.Size = 10;

                    XLSheet2.Range["F44", _oBuns].Value2 = "15";
                    XLSheet2.Range["F44", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["F44", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F44", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["F44", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F44", _oBuns].Font.Size = 10;

                    XLSheet2.Range["F45", _oBuns].Value2 = "15";
                    XLSheet2.Range["F45", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["F45", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F45", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["F45", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F45", _oBuns].Font.Size = 10;

                    XLSheet2.Range["F46", _oBuns].Value2 = "15";
                    XLSheet2.Range["F46", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["F46", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F46", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["F46", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F46", _oBuns].Font.Size = 10;

                    XLSheet2.Range["F47", _oBuns].Value2 = "15";
                    XLSheet2.Range["F47", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["F47", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F47", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["F47", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F47", _oBuns].Font.Size = 10;

                    XLSheet2.Range["F48", _oBuns].Value2 = "15";
                    XLSheet2.Range["F48", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["F48", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F48", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["F48", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F48", _oBuns].Font.Size = 10;

                    XLSheet2.Range["F49", _oBuns].Value2 = "15";
                    XLSheet2.Range["F49", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["F49", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F49", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["F49", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F49", _oBuns].Font.Size = 10;

                    XLSheet2.Range["F50", _oBuns].Value2 = "15";
                    XLSheet2.Range["F50", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["F50", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F50", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["F50", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F50", _oBuns].Font.Size = 10;

                    XLSheet2.Range["F51", _oBuns].Value2 = "15";
                    XLSheet2.Range["F51", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["F51", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F51", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["F51", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F51", _oBuns].Font.Size = 10;

                    XLSheet2.Range["F52", _oBuns].Value2 = "15";
                    XLSheet2.Range["F52", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["F52", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F52", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["F52", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F52", _oBuns].Font.Size = 10;

                    XLSheet2.Range["F53", _oBuns].Value2 = "15";
                    XLSheet2.Range["F53", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["F53", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F53", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["F53", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F53", _oBuns].Font.Size = 10;

                    XLSheet2.Range["F54", _oBuns].Value2 = "15";
                    XLSheet2.Range["F54", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["F54", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F54", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["F54", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F54", _oBuns].Font.Size = 10;

                    XLSheet2.Range["F55", _oBuns].Value2 = "15";
                    XLSheet2.Range["F55", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["F55", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F55", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["F55", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F55", _oBuns].Font.Size = 10;

                    XLSheet2.Range["F56", _oBuns].Value2 = "15";
                    XLSheet2.Range["F56", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["F56", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F56", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["F56", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F56", _oBuns].Font.Size = 10;

                    // F57 closes the table. After the salary block, control goes on to Save
                    // whichever FormName was passed, so sheets without the table are saved the
                    // same way.
                    XLSheet2.Range["F57", _oBuns].Value2 = "15";
                    XLSheet2.Range["F57", _oBuns].VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    XLSheet2.Range["F57", _oBuns].Borders.Value = true;
                    XLSheet2.Range["F57", _oBuns].ColumnWidth = 9;
                    XLSheet2.Range["F57", _oBuns].Font.Name = "Arial";
                    XLSheet2.Range["F57", _oBuns].Font.Size = 10;
                }
                // Saves over the file that was opened, keeping its existing format. Because alerts
                // are off, no overwrite prompt appears.
                XLWBook.Save();
                // Close gets Missing for SaveChanges, Filename and RouteWorkbook. Save has just
                // run, so no changes are pending and the close does not depend on the SaveChanges
                // default.
                XLWBook.Close(_oBuns, _oBuns, _oBuns);
                XLWBook = null;
                XLWBooks = null;
                // Quit ends the Excel instance started above. The references are cleared first so
                // nothing here keeps using the closed workbook.
                XL.Quit();
                // After Quit the variable is cleared, so the instance started at the top is no
                // longer referenced by this method.
                XL = null;

                // True is returned only when every step from the KILL_EXCEL check through Quit
                // finished without an exception.
                return true;
            }
            catch
            {
                // Restores the normal cursor before showing the failure message, in case it had
                // been changed.
                this.Cursor = Cursors.Default;
                // The message text is the same whatever failed. The catch has no exception
                // variable, so the details of the failure reach neither the user nor any log from
                // here.
                cmnService.J_UserMessage("Excel file creation failed");
                // This false, like the early false from KILL_EXCEL, is the only sign of failure
                // the caller gets. On this path, the steps after the failing one, such as Save,
                // Close and Quit, are not reached.
                return false;
            }
        }
        #endregion
    }
}
