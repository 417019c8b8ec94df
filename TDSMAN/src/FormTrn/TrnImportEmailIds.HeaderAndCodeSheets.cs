/*
 * Builds the header and lookup sheets of an Excel import template through Office interop, one
 * worksheet edit per call. Each method first needs KILL_EXCEL to succeed, then starts its own
 * Excel instance and opens the workbook already on disk at the given path. It renames whichever
 * sheet is active to the requested name, writes and formats cells, then saves, closes and quits.
 * Because every call reopens the file, each call's changes are saved before the next call reads
 * them. WRITE_SECTION_WORKSHEET also reads section rows from MST_SECTION through dmlService,
 * building its query in the class-level strSQL field.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Management;
using System.Windows.Forms;
using TDSMAN.FormGen;
using Application = Microsoft.Office.Interop.Excel.Application;
using Path = System.IO.Path;

namespace TDSMAN.FormTrn
{
    public partial class TrnImportEmailIds : GenForm
    {
        /// <summary>
        /// Writes one header cell into the active sheet, renaming that sheet to SheetName, and
        /// fills the cell by whether its column is mandatory. It returns true after saving. It
        /// returns false if KILL_EXCEL fails, or if any interop call throws; a throw also shows the
        /// user a failure message.
        /// </summary>
        private bool WRITE_WORKSHEET(string ExcelFilePath, string SheetName, string Cell, string CellValue, bool Mandatory)
        {
            try
            {
                // Nothing is opened unless KILL_EXCEL reports success, so a false here leaves the
                // file untouched.
                if (!KILL_EXCEL()) return false;
                // A null path is passed on to Open as an empty string rather than as null.
                string xlPath = ExcelFilePath ?? "";
                // Type.Missing fills every optional COM argument of Workbooks.Open that is left at
                // Excel's default.
                object optionalValue = Type.Missing;

                Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
                if (xlApp == null) return false;

                // With alerts off, Save and Close run without Excel dialogs waiting for a reply.
                xlApp.DisplayAlerts = false;
                Microsoft.Office.Interop.Excel.Workbooks xlBooks = xlApp.Workbooks;
                // The eighth positional argument is Open's Origin parameter, set to the Windows
                // platform; the rest stay at their defaults.
                Microsoft.Office.Interop.Excel.Workbook xlWorkBook = xlBooks.Open(xlPath, optionalValue, optionalValue, optionalValue, optionalValue, optionalValue, optionalValue, XlPlatform.xlWindows, optionalValue, optionalValue, optionalValue, optionalValue, optionalValue, optionalValue, optionalValue);

                Microsoft.Office.Interop.Excel.Sheets xlSheets = xlWorkBook.Worksheets;
                Microsoft.Office.Interop.Excel.Worksheet xlWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)(xlWorkBook.ActiveSheet);
                // The name always goes to the sheet that was active when the file was opened, so
                // repeated calls rename that same sheet.
                xlWorkSheet.Name = SheetName;

                xlWorkSheet.get_Range(Cell).Value2 = CellValue;
                xlWorkSheet.get_Range(Cell).VerticalAlignment = XlVAlign.xlVAlignTop;
                xlWorkSheet.get_Range(Cell).Borders.Value = true;
                // RowHeight and ColumnWidth apply to the whole row and column of the cell. For
                // Cell "C1", all of row 1 becomes 48.75 points high and column C becomes 12
                // characters wide.
                xlWorkSheet.get_Range(Cell).RowHeight = 48.75;
                xlWorkSheet.get_Range(Cell).ColumnWidth = 12;
                xlWorkSheet.get_Range(Cell).WrapText = true;
                xlWorkSheet.get_Range(Cell).Font.Name = "Arial";
                xlWorkSheet.get_Range(Cell).Font.Bold = true;
                xlWorkSheet.get_Range(Cell).Font.Size = 9;
                // Exactly one of the two fills is set: pale yellow (255,255,153) when Mandatory is
                // true, pale green (204,255,204) otherwise.
                if (Mandatory) xlWorkSheet.get_Range(Cell).Interior.Color = ColorTranslator.ToOle(Color.FromArgb((int)255, (int)255, (int)153));
                else if (!Mandatory) xlWorkSheet.get_Range(Cell).Interior.Color = ColorTranslator.ToOle(Color.FromArgb((int)204, (int)255, (int)204));

                // The workbook is saved in place under its existing name and format before it is
                // closed.
                xlWorkBook.Save();
                xlWorkBook.Close();

                xlWorkBook = null;
                xlBooks = null;
                // Quit shuts down the Excel instance started above; nulling the locals drops the
                // managed references to its objects.
                xlApp.Quit();
                xlApp = null;
                return true;
            }
            catch (Exception ex)
            {
                // The cursor is set back to default so a failure does not leave it in whatever
                // state the caller set.
                this.Cursor = Cursors.Default;
                cmnService.J_UserMessage("Excel file creation failed");
                return false;
            }

        }
        /// <summary>
        /// Same as the five-argument overload, but adds a Calculated flag whose grey fill is
        /// applied after the mandatory colour.
        /// </summary>
        private bool WRITE_WORKSHEET(string ExcelFilePath, string SheetName, string Cell, string CellValue, bool Mandatory, bool Calculated)
        {
            try
            {
                if (!KILL_EXCEL()) return false;
                string xlPath = ExcelFilePath ?? "";
                object optionalValue = Type.Missing;

                Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
                if (xlApp == null) return false;

                xlApp.DisplayAlerts = false;
                Microsoft.Office.Interop.Excel.Workbooks xlBooks = xlApp.Workbooks;
                Microsoft.Office.Interop.Excel.Workbook xlWorkBook = xlBooks.Open(xlPath, optionalValue, optionalValue, optionalValue, optionalValue, optionalValue, optionalValue, XlPlatform.xlWindows, optionalValue, optionalValue, optionalValue, optionalValue, optionalValue, optionalValue, optionalValue);

                Microsoft.Office.Interop.Excel.Sheets xlSheets = xlWorkBook.Worksheets;
                Microsoft.Office.Interop.Excel.Worksheet xlWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)(xlWorkBook.ActiveSheet);
                xlWorkSheet.Name = SheetName;

                xlWorkSheet.get_Range(Cell).Value2 = CellValue;
                xlWorkSheet.get_Range(Cell).VerticalAlignment = XlVAlign.xlVAlignTop;
                xlWorkSheet.get_Range(Cell).Borders.Value = true;
                xlWorkSheet.get_Range(Cell).RowHeight = 48.75;
                xlWorkSheet.get_Range(Cell).ColumnWidth = 12;
                xlWorkSheet.get_Range(Cell).WrapText = true;
                xlWorkSheet.get_Range(Cell).Font.Name = "Arial";
                xlWorkSheet.get_Range(Cell).Font.Bold = true;
                xlWorkSheet.get_Range(Cell).Font.Size = 9;
                if (Mandatory) xlWorkSheet.get_Range(Cell).Interior.Color = ColorTranslator.ToOle(Color.FromArgb((int)255, (int)255, (int)153));
                else if (!Mandatory) xlWorkSheet.get_Range(Cell).Interior.Color = ColorTranslator.ToOle(Color.FromArgb((int)204, (int)255, (int)204));
                // Because this runs last, Calculated wins. With Mandatory=true and Calculated=true
                // the cell is first filled yellow and then ends grey (191,187,195).
                if (Calculated) xlWorkSheet.get_Range(Cell).Interior.Color = ColorTranslator.ToOle(Color.FromArgb((int)191, (int)187, (int)195));

                xlWorkBook.Save();
                xlWorkBook.Close();

                xlWorkBook = null;
                xlBooks = null;
                xlApp.Quit();
                xlApp = null;
                return true;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                cmnService.J_UserMessage("Excel file creation failed");
                return false;
            }

        }
        /// <summary>
        /// Fills the active sheet, renamed to SheetName, with a two-column list of section numbers
        /// and descriptions for the form FormNo. Row 1 holds the headers and data starts at row 2.
        /// It returns false if KILL_EXCEL fails, if the reader comes back null, or if an exception
        /// is caught.
        /// </summary>
        private bool WRITE_SECTION_WORKSHEET(string ExcelFilePath, string SheetName, string FormNo)
        {
            try
            {
                IDataReader readerContents = null;

                if (!KILL_EXCEL()) return false;
                string xlPath = ExcelFilePath ?? "";
                object optionalValue = Type.Missing;

                Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
                if (xlApp == null) return false;

                xlApp.DisplayAlerts = false;
                Microsoft.Office.Interop.Excel.Workbooks xlBooks = xlApp.Workbooks;
                Microsoft.Office.Interop.Excel.Workbook xlWorkBook = xlBooks.Open(xlPath, optionalValue, optionalValue, optionalValue, optionalValue, optionalValue, optionalValue, XlPlatform.xlWindows, optionalValue, optionalValue, optionalValue, optionalValue, optionalValue, optionalValue, optionalValue);

                Microsoft.Office.Interop.Excel.Sheets xlSheets = xlWorkBook.Worksheets;
                Microsoft.Office.Interop.Excel.Worksheet xlWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)(xlWorkBook.ActiveSheet);
                xlWorkSheet.Name = SheetName;

                // Headers are white bold Arial 10 on dark blue. Column A is 12 characters wide and
                // column B is 65.
                xlWorkSheet.get_Range("A1").Value2 = "Section";
                xlWorkSheet.get_Range("A1").VerticalAlignment = XlVAlign.xlVAlignTop;
                xlWorkSheet.get_Range("A1").Borders.Value = true;
                xlWorkSheet.get_Range("A1").ColumnWidth = 12;
                xlWorkSheet.get_Range("A1").WrapText = true;
                xlWorkSheet.get_Range("A1").Font.Name = "Arial";
                xlWorkSheet.get_Range("A1").Font.Bold = true;
                xlWorkSheet.get_Range("A1").Font.Size = 10;
                xlWorkSheet.get_Range("A1").Font.Color = ColorTranslator.ToOle(Color.White);
                xlWorkSheet.get_Range("A1").Interior.Color = ColorTranslator.ToOle(Color.DarkBlue);

                xlWorkSheet.get_Range("B1").Value2 = "Section Description";
                xlWorkSheet.get_Range("B1").VerticalAlignment = XlVAlign.xlVAlignTop;
                xlWorkSheet.get_Range("B1").Borders.Value = true;
                xlWorkSheet.get_Range("B1").ColumnWidth = 65;
                xlWorkSheet.get_Range("B1").WrapText = true;
                xlWorkSheet.get_Range("B1").Font.Name = "Arial";
                xlWorkSheet.get_Range("B1").Font.Bold = true;
                xlWorkSheet.get_Range("B1").Font.Size = 10;
                xlWorkSheet.get_Range("B1").Font.Color = ColorTranslator.ToOle(Color.White);
                xlWorkSheet.get_Range("B1").Interior.Color = ColorTranslator.ToOle(Color.DarkBlue);

                // Single quotes in FormNo are doubled so the value stays inside the SQL string
                // literal. For example, 26'Q becomes '26''Q'. A null FormNo filters on an empty
                // name.
                strSQL = "SELECT SECTION_ID,            " +
                                "SECTION_NO,            " +
                                "SECTION_DESCRIPTION      " +
                         "FROM   MST_SECTION      " +
                         "WHERE  FORM_NAME ='" + (FormNo ?? "").Replace("'", "''") + "' ";
                // Only for form 24Q, sections with a blank SECTION_NO are left out of the list.
                if (FormNo == "24Q") strSQL += "AND SECTION_NO <> '' ";
                // Rows come back in SECTION_ID order, which becomes the top-to-bottom order on the
                // sheet.
                strSQL += "ORDER BY SECTION_ID";

                readerContents = dmlService.J_ExecSqlReturnReader(strSQL);
                // A null reader ends the method with false and shows no user message, unlike the
                // exception path.
                if (readerContents == null)
                {
                    return false;
                }

                // Writing starts at row 2, below the header. Three sections fill rows 2, 3 and 4,
                // and RowCount ends at 5.
                long RowCount = 2;
                while (readerContents.Read())
                {
                    // ToString turns a database NULL into an empty cell value.
                    xlWorkSheet.get_Range("A" + RowCount).Value2 = readerContents["SECTION_NO"].ToString();
                    // Section numbers are aligned left so numeric-looking values line up with text
                    // ones.
                    xlWorkSheet.get_Range("A" + RowCount).HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    xlWorkSheet.get_Range("A" + RowCount).Borders.Value = true;
                    xlWorkSheet.get_Range("A" + RowCount).Font.Name = "Arial";
                    xlWorkSheet.get_Range("A" + RowCount).Font.Bold = true;
                    xlWorkSheet.get_Range("A" + RowCount).Font.Size = 10;

                    xlWorkSheet.get_Range("B" + RowCount).Value2 = readerContents["SECTION_DESCRIPTION"].ToString();
                    xlWorkSheet.get_Range("B" + RowCount).Borders.Value = true;
                    xlWorkSheet.get_Range("B" + RowCount).Font.Name = "Arial";
                    xlWorkSheet.get_Range("B" + RowCount).Font.Bold = true;
                    xlWorkSheet.get_Range("B" + RowCount).Font.Size = 10;
                    RowCount++;
                }
                // The reader is closed and disposed after the last row, before the workbook is
                // saved.
                readerContents.Close();
                readerContents.Dispose();

                xlWorkBook.Save();
                xlWorkBook.Close();

                xlWorkBook = null;
                xlBooks = null;
                xlApp.Quit();
                xlApp = null;
                return true;
            }
            catch
            {
                this.Cursor = Cursors.Default;
                cmnService.J_UserMessage("Excel file creation failed");
                return false;
            }
        }
        /// <summary>
        /// Writes a fixed lookup of deductee codes into the active sheet, renamed to SheetName. It
        /// does not read the database: 01 is Company and 02 is Non-Company, under Deductee Code and
        /// Deductee Type headers. It returns true after saving, and false on KILL_EXCEL failure or
        /// any exception.
        /// </summary>
        private bool WRITE_DEDUCTEE_CODE_WORKSHEET(string ExcelFilePath, string SheetName)
        {
            try
            {
                if (!KILL_EXCEL()) return false;
                string xlPath = ExcelFilePath ?? "";
                object optionalValue = Type.Missing;

                Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
                if (xlApp == null) return false;

                xlApp.DisplayAlerts = false;
                Microsoft.Office.Interop.Excel.Workbooks xlBooks = xlApp.Workbooks;
                Microsoft.Office.Interop.Excel.Workbook xlWorkBook = xlBooks.Open(xlPath, optionalValue, optionalValue, optionalValue, optionalValue, optionalValue, optionalValue, XlPlatform.xlWindows, optionalValue, optionalValue, optionalValue, optionalValue, optionalValue, optionalValue, optionalValue);

                Microsoft.Office.Interop.Excel.Sheets xlSheets = xlWorkBook.Worksheets;
                Microsoft.Office.Interop.Excel.Worksheet xlWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)(xlWorkBook.ActiveSheet);
                xlWorkSheet.Name = SheetName;

                xlWorkSheet.get_Range("A1").Value2 = "Deductee Code";
                xlWorkSheet.get_Range("A1").VerticalAlignment = XlVAlign.xlVAlignTop;
                xlWorkSheet.get_Range("A1").Borders.Value = true;
                // Column A is 25 characters wide. The data cells below set the same width again.
                xlWorkSheet.get_Range("A1").ColumnWidth = 25;
                xlWorkSheet.get_Range("A1").WrapText = true;
                xlWorkSheet.get_Range("A1").Font.Name = "Arial";
                xlWorkSheet.get_Range("A1").Font.Bold = true;
                xlWorkSheet.get_Range("A1").Font.Size = 10;
                xlWorkSheet.get_Range("A1").Font.Color = ColorTranslator.ToOle(Color.White);
                xlWorkSheet.get_Range("A1").Interior.Color = ColorTranslator.ToOle(Color.DarkBlue);

                // Formatting A2:A3 as text before writing keeps the codes as "01" and "02";
                // without it Excel would store them as the numbers 1 and 2 and drop the leading
                // zero.
                xlWorkSheet.get_Range("A2:A3").NumberFormat = "@";
                xlWorkSheet.get_Range("A2").Value2 = "01";
                xlWorkSheet.get_Range("A2").VerticalAlignment = XlVAlign.xlVAlignTop;
                xlWorkSheet.get_Range("A2").Borders.Value = true;
                xlWorkSheet.get_Range("A2").ColumnWidth = 25;
                xlWorkSheet.get_Range("A2").WrapText = true;
                xlWorkSheet.get_Range("A2").Font.Name = "Arial";
                xlWorkSheet.get_Range("A2").Font.Bold = true;
                xlWorkSheet.get_Range("A2").Font.Size = 10;

                xlWorkSheet.get_Range("A3").Value2 = "02";
                xlWorkSheet.get_Range("A3").VerticalAlignment = XlVAlign.xlVAlignTop;
                xlWorkSheet.get_Range("A3").Borders.Value = true;
                xlWorkSheet.get_Range("A3").ColumnWidth = 25;
                xlWorkSheet.get_Range("A3").WrapText = true;
                xlWorkSheet.get_Range("A3").Font.Name = "Arial";
                xlWorkSheet.get_Range("A3").Font.Bold = true;
                xlWorkSheet.get_Range("A3").Font.Size = 10;

                xlWorkSheet.get_Range("B1").Value2 = "Deductee Type";
                xlWorkSheet.get_Range("B1").VerticalAlignment = XlVAlign.xlVAlignTop;
                xlWorkSheet.get_Range("B1").Borders.Value = true;
                // This sets column B to 65 characters, but B2 and B3 later set the same column to
                // 25, so the saved width of column B is 25.
                xlWorkSheet.get_Range("B1").ColumnWidth = 65;
                xlWorkSheet.get_Range("B1").WrapText = true;
                xlWorkSheet.get_Range("B1").Font.Name = "Arial";
                xlWorkSheet.get_Range("B1").Font.Bold = true;
                xlWorkSheet.get_Range("B1").Font.Size = 10;
                xlWorkSheet.get_Range("B1").Font.Color = ColorTranslator.ToOle(Color.White);
                xlWorkSheet.get_Range("B1").Interior.Color = ColorTranslator.ToOle(Color.DarkBlue);

                // Each code's description sits on the same row as the code, so A2 pairs with B2
                // and A3 with B3.
                xlWorkSheet.get_Range("B2").Value2 = "Company";
                xlWorkSheet.get_Range("B2").VerticalAlignment = XlVAlign.xlVAlignTop;
                xlWorkSheet.get_Range("B2").Borders.Value = true;
                xlWorkSheet.get_Range("B2").ColumnWidth = 25;
                xlWorkSheet.get_Range("B2").WrapText = true;
                xlWorkSheet.get_Range("B2").Font.Name = "Arial";
                xlWorkSheet.get_Range("B2").Font.Bold = true;
                xlWorkSheet.get_Range("B2").Font.Size = 10;

                xlWorkSheet.get_Range("B3").Value2 = "Non-Company";
                xlWorkSheet.get_Range("B3").VerticalAlignment = XlVAlign.xlVAlignTop;
                xlWorkSheet.get_Range("B3").Borders.Value = true;
                xlWorkSheet.get_Range("B3").ColumnWidth = 25;
                xlWorkSheet.get_Range("B3").WrapText = true;
                xlWorkSheet.get_Range("B3").Font.Name = "Arial";
                xlWorkSheet.get_Range("B3").Font.Bold = true;
                xlWorkSheet.get_Range("B3").Font.Size = 10;

                // One save stores the header and both code rows together before Excel is closed
                // and quit.
                xlWorkBook.Save();
                xlWorkBook.Close();

                xlWorkBook = null;
                xlBooks = null;
                xlApp.Quit();
                xlApp = null;
                return true;
            }
            catch
            {
                this.Cursor = Cursors.Default;
                cmnService.J_UserMessage("Excel file creation failed");
                return false;
            }
        }
    }
}
