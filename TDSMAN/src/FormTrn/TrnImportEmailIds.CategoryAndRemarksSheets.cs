/*
 * Writes two reference worksheets into existing Excel workbooks through Excel automation, as part
 * of the TrnImportEmailIds form. Both methods follow the same path: call KILL_EXCEL, start a new
 * Excel instance, open the file at the given path, rename its active sheet, fill and format cells,
 * then save over the same file and quit Excel. The first method writes a fixed table of employee
 * category codes and their descriptions. The second fills its table from MST_REASON rows for one
 * form number, using the form's strSQL member and dmlService. Each returns true on success and
 * false on failure, showing a message when an exception is caught.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using TDSMAN.FormGen;
using TDSMAN.Classes;
using Microsoft.Office.Interop.Excel;
using Microsoft.CSharp.RuntimeBinder;
using Excel = Microsoft.Office.Interop.Excel;

namespace TDSMAN.FormTrn
{
    public partial class TrnImportEmailIds : GenForm
    {

        /// <summary>
        /// Overwrites the active sheet's A1:B5 with a header row and four code rows, then saves the
        /// workbook in place; other sheets in the workbook are not touched.
        /// </summary>
        bool WRITE_EMPLOYEE_CATEGORY_WORKSHEET(string ExcelFilePath,   string SheetName)
        {
            try
            {
                // KILL_EXCEL must succeed before a new instance is started; a false result ends
                // the method with false and shows no message.
                if (!this.KILL_EXCEL()) return false;
                // A null path becomes an empty string, so Open receives a string rather than null.
                string FilePath = ExcelFilePath == null ? "" : ExcelFilePath;

                // Type.Missing is passed for every optional Open argument that Excel should
                // default.
                object oMissing = Type.Missing;

                Excel.Application oXL = new Excel.Application();

                if (oXL == null) return false;

                // Prompts are switched off so that Save and Close do not stop on a confirmation
                // dialog.
                oXL.DisplayAlerts = false;
                Excel.Workbooks oWBs = oXL.Workbooks;
                // The workbook must already exist at FilePath; if Open throws, the catch below
                // reports the failure and returns false.
                Excel.Workbook oWB = oWBs.Open(FilePath, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, Excel.XlPlatform.xlWindows, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing);
                Excel.Sheets oSheets = oWB.Worksheets;


                // No sheet is added: whichever sheet is active when the file opens is renamed and
                // written over, so cells outside A1:B5 keep their old content.
                Excel.Worksheet oSheet = (Excel.Worksheet)(oWB.ActiveSheet);
                oSheet.Name = SheetName;

                // Header cells get white bold Arial 10 text on a dark blue fill;
                // ColorTranslator.ToOle converts the System.Drawing colours into the OLE colour
                // numbers that Excel's Color properties take.
                oSheet.get_Range("A1", oMissing).Value2 = "Employee Category";
                oSheet.get_Range("A1", oMissing).VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                oSheet.get_Range("A1", oMissing).Borders.Value = true;
                // ColumnWidth applies to the whole column, so this 25 sets the width of column A;
                // the same assignment on A2 to A5 repeats that value.
                oSheet.get_Range("A1", oMissing).ColumnWidth = 25;
                oSheet.get_Range("A1", oMissing).WrapText = true;
                oSheet.get_Range("A1", oMissing).Font.Name = "Arial";
                oSheet.get_Range("A1", oMissing).Font.Bold = true;
                oSheet.get_Range("A1", oMissing).Font.Size = 10;
                oSheet.get_Range("A1", oMissing).Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.White);
                oSheet.get_Range("A1", oMissing).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.DarkBlue);

                // Rows 2 to 5 pair each code in column A with the description in column B of the
                // same row, for example "G" in A2 with "General" in B2.
                oSheet.get_Range("A2", oMissing).Value2 = "G";
                oSheet.get_Range("A2", oMissing).VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                oSheet.get_Range("A2", oMissing).Borders.Value = true;
                oSheet.get_Range("A2", oMissing).ColumnWidth = 25;
                oSheet.get_Range("A2", oMissing).WrapText = true;
                oSheet.get_Range("A2", oMissing).Font.Name = "Arial";
                oSheet.get_Range("A2", oMissing).Font.Bold = true;
                oSheet.get_Range("A2", oMissing).Font.Size = 10;

                oSheet.get_Range("A3", oMissing).Value2 = "W";
                oSheet.get_Range("A3", oMissing).VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                oSheet.get_Range("A3", oMissing).Borders.Value = true;
                oSheet.get_Range("A3", oMissing).ColumnWidth = 25;
                oSheet.get_Range("A3", oMissing).WrapText = true;
                oSheet.get_Range("A3", oMissing).Font.Name = "Arial";
                oSheet.get_Range("A3", oMissing).Font.Bold = true;
                oSheet.get_Range("A3", oMissing).Font.Size = 10;

                oSheet.get_Range("A4", oMissing).Value2 = "S";
                oSheet.get_Range("A4", oMissing).VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                oSheet.get_Range("A4", oMissing).Borders.Value = true;
                oSheet.get_Range("A4", oMissing).ColumnWidth = 25;
                oSheet.get_Range("A4", oMissing).WrapText = true;
                oSheet.get_Range("A4", oMissing).Font.Name = "Arial";
                oSheet.get_Range("A4", oMissing).Font.Bold = true;
                oSheet.get_Range("A4", oMissing).Font.Size = 10;

                oSheet.get_Range("A5", oMissing).Value2 = "O";
                oSheet.get_Range("A5", oMissing).VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                oSheet.get_Range("A5", oMissing).Borders.Value = true;
                oSheet.get_Range("A5", oMissing).ColumnWidth = 25;
                oSheet.get_Range("A5", oMissing).WrapText = true;
                oSheet.get_Range("A5", oMissing).Font.Name = "Arial";
                oSheet.get_Range("A5", oMissing).Font.Bold = true;
                oSheet.get_Range("A5", oMissing).Font.Size = 10;

                oSheet.get_Range("B1", oMissing).Value2 = "Description";
                oSheet.get_Range("B1", oMissing).VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                oSheet.get_Range("B1", oMissing).Borders.Value = true;
                // Because ColumnWidth sets the whole column, the 25 assigned later on B2 through
                // B5 replaces this 65, so column B ends up 25 wide.
                oSheet.get_Range("B1", oMissing).ColumnWidth = 65;
                oSheet.get_Range("B1", oMissing).WrapText = true;
                oSheet.get_Range("B1", oMissing).Font.Name = "Arial";
                oSheet.get_Range("B1", oMissing).Font.Bold = true;
                oSheet.get_Range("B1", oMissing).Font.Size = 10;
                oSheet.get_Range("B1", oMissing).Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.White);
                oSheet.get_Range("B1", oMissing).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.DarkBlue);

                oSheet.get_Range("B2", oMissing).Value2 = "General";
                oSheet.get_Range("B2", oMissing).VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                oSheet.get_Range("B2", oMissing).Borders.Value = true;
                oSheet.get_Range("B2", oMissing).ColumnWidth = 25;
                oSheet.get_Range("B2", oMissing).WrapText = true;
                oSheet.get_Range("B2", oMissing).Font.Name = "Arial";
                oSheet.get_Range("B2", oMissing).Font.Bold = true;
                oSheet.get_Range("B2", oMissing).Font.Size = 10;

                oSheet.get_Range("B3", oMissing).Value2 = "Female";
                oSheet.get_Range("B3", oMissing).VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                oSheet.get_Range("B3", oMissing).Borders.Value = true;
                oSheet.get_Range("B3", oMissing).ColumnWidth = 25;
                oSheet.get_Range("B3", oMissing).WrapText = true;
                oSheet.get_Range("B3", oMissing).Font.Name = "Arial";
                oSheet.get_Range("B3", oMissing).Font.Bold = true;
                oSheet.get_Range("B3", oMissing).Font.Size = 10;

                oSheet.get_Range("B4", oMissing).Value2 = "Senior Citizen";
                oSheet.get_Range("B4", oMissing).VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                oSheet.get_Range("B4", oMissing).Borders.Value = true;
                oSheet.get_Range("B4", oMissing).ColumnWidth = 25;
                oSheet.get_Range("B4", oMissing).WrapText = true;
                oSheet.get_Range("B4", oMissing).Font.Name = "Arial";
                oSheet.get_Range("B4", oMissing).Font.Bold = true;
                oSheet.get_Range("B4", oMissing).Font.Size = 10;

                oSheet.get_Range("B5", oMissing).Value2 = "Very Senior Citizen";
                oSheet.get_Range("B5", oMissing).VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                oSheet.get_Range("B5", oMissing).Borders.Value = true;
                oSheet.get_Range("B5", oMissing).ColumnWidth = 25;
                oSheet.get_Range("B5", oMissing).WrapText = true;
                oSheet.get_Range("B5", oMissing).Font.Name = "Arial";
                oSheet.get_Range("B5", oMissing).Font.Bold = true;
                oSheet.get_Range("B5", oMissing).Font.Size = 10;

                // Save writes back to the path that was opened; the workbook is then closed, the
                // Excel instance is quit and the local references are cleared.
                oWB.Save();
                oWB.Close();

                oWB = null;
                oWBs = null;
                oXL.Quit();
                oXL = null;

                return true;

            }
            catch
            {
                // Any exception from opening, formatting or saving lands here: the cursor goes
                // back to the default, the user sees a message, and false is returned.
                this.Cursor = Cursors.Default;
                cmnService.J_UserMessage("Excel file creation failed");
                return false;
            }
        }


        /// <summary>
        /// Follows the same open, rename, save and quit path as the category sheet. After a fixed
        /// two-column header, it writes one row per MST_REASON record whose FORM_NO equals FormNo,
        /// in REASON order.
        /// </summary>
        bool WRITE_REMARKS_WORKSHEET(string ExcelFilePath, string SheetName, string FormNo)
        {

            try

            {
                // Declared before the query so that the null check and the close below both refer
                // to the same reader.
                IDataReader dRead;
                dRead = null;
                if (!this.KILL_EXCEL()) return false;
                string FilePath = ExcelFilePath == null ? "" : ExcelFilePath;

                object oMissing = Type.Missing;

                Excel.Application oXL = new Excel.Application();

                if (oXL == null) return false;

                oXL.DisplayAlerts = false;
                Excel.Workbooks oWBs = oXL.Workbooks;
                Excel.Workbook oWB = oWBs.Open(FilePath, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, Excel.XlPlatform.xlWindows, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing);
                Excel.Sheets oSheets = oWB.Worksheets;


                Excel.Worksheet oSheet = (Excel.Worksheet)(oWB.ActiveSheet);
                oSheet.Name = SheetName;

                oSheet.get_Range("A1", oMissing).Value2 = "Reason";
                oSheet.get_Range("A1", oMissing).VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                oSheet.get_Range("A1", oMissing).Borders.Value = true;
                // Only the header cells set widths in this sheet, so column A stays 12 wide and
                // column B 65 wide for every data row.
                oSheet.get_Range("A1", oMissing).ColumnWidth = 12;
                oSheet.get_Range("A1", oMissing).WrapText = true;
                oSheet.get_Range("A1", oMissing).Font.Name = "Arial";
                oSheet.get_Range("A1", oMissing).Font.Bold = true;
                oSheet.get_Range("A1", oMissing).Font.Size = 10;
                oSheet.get_Range("A1", oMissing).Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.White);
                oSheet.get_Range("A1", oMissing).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.DarkBlue);

              

                oSheet.get_Range("B1", oMissing).Value2 = "Reason Description";
                oSheet.get_Range("B1", oMissing).VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                oSheet.get_Range("B1", oMissing).Borders.Value = true;
                oSheet.get_Range("B1", oMissing).ColumnWidth = 65;
                oSheet.get_Range("B1", oMissing).WrapText = true;
                oSheet.get_Range("B1", oMissing).Font.Name = "Arial";
                oSheet.get_Range("B1", oMissing).Font.Bold = true;
                oSheet.get_Range("B1", oMissing).Font.Size = 10;
                oSheet.get_Range("B1", oMissing).Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.White);
                oSheet.get_Range("B1", oMissing).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.DarkBlue);

                // strSQL is a form member rather than a local, so this overwrites whatever it held
                // before. FormNo becomes an empty string when null, and every single quote in it
                // is doubled; for example, 16'A is sent as '16''A', which keeps the SQL literal
                // intact.
                strSQL = "" + " SELECT REASON_ID,            REASON,            DESCRIPTION      " + " FROM   MST_REASON      " + " WHERE  FORM_NO ='" + (FormNo ?? "").Replace("'", "''") + "' ";
                strSQL += "" + " ORDER BY REASON";
                dRead = dmlService.J_ExecSqlReturnReader(strSQL);
                // A null reader from dmlService ends the method with false before any data row is
                // written.
                if (dRead == null)
                {
                    return false;
                }

                // Row 1 holds the header, so data starts at row 2: the first record goes to A2:B2
                // and the third to A4:B4.
                long iRowCount = 2;
                while (dRead.Read())
                {

                    // A database null arrives as DBNull, whose ToString is an empty string, so the
                    // cell is written empty rather than throwing.
                    oSheet.get_Range("A" + iRowCount, oMissing).Value2 = dRead["REASON"].ToString();
                    oSheet.get_Range("A" + iRowCount, oMissing).HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    // Each data cell gets a border and bold Arial 10 text but no fill or colour,
                    // unlike the header row.
                    oSheet.get_Range("A" + iRowCount, oMissing).Borders.Value = true;
                    oSheet.get_Range("A" + iRowCount, oMissing).Font.Name = "Arial";
                    oSheet.get_Range("A" + iRowCount, oMissing).Font.Bold = true;
                    oSheet.get_Range("A" + iRowCount, oMissing).Font.Size = 10;

                    oSheet.get_Range("B" + iRowCount, oMissing).Value2 = dRead["DESCRIPTION"].ToString();
                    oSheet.get_Range("B" + iRowCount, oMissing).Borders.Value = true;
                    oSheet.get_Range("B" + iRowCount, oMissing).Font.Name = "Arial";
                    oSheet.get_Range("B" + iRowCount, oMissing).Font.Bold = true;
                    oSheet.get_Range("B" + iRowCount, oMissing).Font.Size = 10;

                    // The cell address is built by string concatenation, so "A" + 3 gives "A3"; an
                    // empty result set leaves the sheet with the header only.
                    iRowCount++;
                }

                // The reader is closed and disposed once every row is written, before the workbook
                // is saved.
                dRead.Close();
                dRead.Dispose();

                oWB.Save();
                oWB.Close();

                oWB = null;
                oWBs = null;
                oXL.Quit();
                oXL = null;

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
