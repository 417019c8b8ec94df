/*
 * Records import validation errors in the TEMP_ERR_VALIDATION table and uses Excel automation to
 * report them back into the workbook being imported. It can add an error sheet, list every error
 * message on it, and colour or clear the flagged cells; when the table is empty it fills the
 * import summary tab and the challan grid instead. TEMP_ERR_VALIDATION carries data from SAVE_ERR
 * to the Excel methods, and every query goes through the shared strSQL field and dmlService. Each
 * Excel method first calls KILL_EXCEL, then opens the file in its own hidden Excel instance,
 * saves, closes and quits, so the calls can be chained in any order without an instance staying
 * open between them. Every method that returns bool catches its exceptions and returns false
 * instead of throwing.
 */
using System;
using System.Drawing;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using TDSMAN.Classes;
using TDSMAN.FormGen;
using TDSMAN.FormRpt;

namespace TDSMAN.FormTrn
{
    public partial class TrnExcelImport : GenForm
    {
        #region Validation Methods

        //ESCAPES A TEXT VALUE FOR AN SQL LITERAL

        private static string SqlText(string value)
        {
            // Null becomes an empty literal, and each single quote is doubled so it cannot end the
            // SQL string early; for example it's becomes it''s.
            return value == null ? "" : value.Replace("'", "''");
        }

        //THIS WILL WRITE ERRORS INTO TEMPORARY TABLE

        private bool SAVE_ERR(string ErrType,
                              string ErrCell,
                              string ErrColumn,
                              string ErrColor,
                              string ErrSheet,
                              string ErrFormNo
                             )
        {
            // Inserts one row per validation error. ERR_CELL must be an Excel range address,
            // ERR_SHEET a sheet name in the workbook and ERR_COLOR a .NET colour name, because the
            // colouring methods feed these columns straight back into Excel.
            try
            {
                // Every value is escaped through SqlText and wrapped in quotes, so all six columns
                // are written as text, ERR_FORM_NO included. ERR_DESC is not set here.
                strSQL = "INSERT INTO TEMP_ERR_VALIDATION" +
                         " (ERR_TYPE," +
                         "  ERR_CELL," +
                         "  ERR_COLUMN," +
                         "  ERR_COLOR," +
                         "  ERR_SHEET," +
                         "  ERR_FORM_NO)" +
                         "  VALUES " +
                         "(" + "'" + SqlText(ErrType) + "'" + "," +
                         "  '" + SqlText(ErrCell) + "'" + "," +
                         "  '" + SqlText(ErrColumn) + "'" + "," +
                         "  '" + SqlText(ErrColor) + "'" + "," +
                         "  '" + SqlText(ErrSheet) + "'" + "," +
                         "  '" + SqlText(ErrFormNo) + "'" + ")";
                dmlService.J_ExecSql(strSQL);
                return true;
            }
            catch
            {
                // Any failure, including a database error, is swallowed, and the caller only sees
                // false.
                return false;
            }
        }

        //THIS KILLS ANY PREVIOUS RUNNING EXCEL PROCESS

        private bool KILL_EXCEL()
        {
            try
            {
                Process objProcess;
                // Selects candidates by process name, then confirms each one through its main
                // module's file name before killing it.
                Process[] plist = Process.GetProcessesByName("EXCEL");

                for (int i = 0; (i < plist.Length); i++)
                {
                    objProcess = plist[i];

                    // ToUpper makes the module name check case-insensitive, so excel.exe also
                    // matches.
                    if (objProcess.MainModule.ModuleName.ToUpper().Equals("EXCEL.EXE"))
                    {
                        objProcess.Kill();
                        // The break means at most one Excel process is killed per call; any
                        // further Excel processes keep running.
                        break;
                    }   
                }
                return true;
            }
            catch
            {
                // Any exception, such as being denied access to a process's MainModule, ends here.
                // Every Excel method below then returns false before it opens the workbook.
                return false;
            }
        }

        //THIS DELETES ANY PREVIOUS WORKSHEET 

        private bool DELETE_WORKSHEET(string ExcelFilePath,
                                      string ExcelSheet)
        {
            try
            {
                // Removes the first sheet whose trimmed name equals ExcelSheet, then saves the
                // workbook.
                if (!KILL_EXCEL())
                    return false;

                object PathToExcel = ExcelFilePath;
                // Missing.Value fills the optional COM parameters so that Excel uses its own
                // defaults.
                object objMissing = System.Reflection.Missing.Value;

                //CREATES NEW EXCEL APPLICATION

                Microsoft.Office.Interop.Excel.Application objExcelApp;
                objExcelApp = new Microsoft.Office.Interop.Excel.Application();

                if (objExcelApp == null)
                    return false;

                // Without alerts the hidden instance does not stop on the confirmation prompt that
                // a sheet deletion would otherwise raise.
                objExcelApp.DisplayAlerts = false;

                //OPENS EXCEL FILE

                Workbooks objWorkbooks = objExcelApp.Workbooks;
                // Only the path and the xlWindows platform are given; read-only mode, passwords
                // and the other open options stay at Excel's defaults.
                Workbook objWorkbook =
                    objWorkbooks.Open(PathToExcel, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows,
                                      objMissing, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing);

                //GETS SHEETS COLLECTION

                Sheets objSheets = objWorkbook.Worksheets;

                foreach (Microsoft.Office.Interop.Excel.Worksheet objSheet in objWorkbook.Sheets)
                {
                    // The comparison is case-sensitive and only the sheet's name is trimmed; after
                    // the first match the loop stops, so a second sheet with the same name is left
                    // in place.
                    if (objSheet.Name.ToString().Trim() == ExcelSheet)
                    {
                        objSheet.Delete();
                        break;
                    }
                }

                // The workbook is saved even when no sheet matched, so a missing sheet still
                // counts as success.
                objWorkbook.Save();
                objWorkbook.Close(objMissing, objMissing, objMissing);
                objWorkbook = null;

                objWorkbooks = null;

                // Quit ends the instance that this method started; setting the variables to null
                // only drops the managed references.
                objExcelApp.Quit();
                objExcelApp = null;

                return true;
            }
            catch
            {
                return false;
            }
        }

        //THIS CREATES A NEW WORK SHEET

        private bool CREATE_NEW_WORKSHEET(string ExcelFilePath)
        {
            Microsoft.Office.Interop.Excel.Application objExcelApp = null;
            Workbook objWorkbook = null;
            try
            { 
                // Adds a sheet named strErrorWorksheetName to the workbook and saves it.
                if (!KILL_EXCEL())
                    return false;

                object PathToExcel = ExcelFilePath;
                object objMissing = System.Reflection.Missing.Value;

                //CREATES NEW EXCEL APPLICATION

                objExcelApp = new Microsoft.Office.Interop.Excel.Application();
                objExcelApp.DisplayAlerts = false;

                if (objExcelApp == null)
                    return false;

                //OPENS EXCEL FILE

                Workbooks objWorkbooks = objExcelApp.Workbooks;
                objWorkbook =
                    objWorkbooks.Open(PathToExcel, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows,
                                      objMissing, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing);

                //GETS SHEETS COLLECTION

                Sheets objSheets = objWorkbook.Worksheets;

                //ADDS A NEW SHEET

                Microsoft.Office.Interop.Excel.Worksheet objWorksheet = objSheets.Add(
                                                    objMissing, objMissing,
                                                    objMissing, objMissing) as Microsoft.Office.Interop.Excel.Worksheet;

                // Excel rejects a sheet name that already exists in the workbook, so a leftover
                // error sheet makes this line throw and go to the catch block; deleting it first
                // with DELETE_WORKSHEET avoids that.
                objWorksheet.Name = strErrorWorksheetName;
                objWorkbook.Save();
                objWorkbook.Close(objMissing, objMissing, objMissing);

                objWorksheet = null;
                objSheets = null;
                objWorkbook = null;
                objWorkbooks = null;

                objExcelApp.Quit();
                objExcelApp = null;
                
                return true;
            }
            catch
            {
                // The workbook is closed unsaved and Excel quit, so a failure leaves no hidden
                // instance holding the file.
                try
                {
                    if (objWorkbook != null)
                        objWorkbook.Close(false, System.Type.Missing, System.Type.Missing);
                }
                catch
                {
                }
                try
                {
                    if (objExcelApp != null)
                        objExcelApp.Quit();
                }
                catch
                {
                }
                return false;
            }
        }

        //WRITE ERROR INTO WORKSHEET

        private bool WRITE_ERROR_WORKSHEET(string ExcelFilePath)
        {
            IDataReader objReader = null;
            // Row 4 holds the section heading, so error lines start at row 5.
            long lngRow = 5;
            string strSheetName = "Challan Details";
            // Stays 0 until the Deductee Details heading has been written, then becomes 1, so the
            // heading is written at most once.
            int intTemp = 0;

            try
            {
                if (!KILL_EXCEL())
                    return false;

                object PathToExcel = ExcelFilePath;
                object objMissing = System.Reflection.Missing.Value;

                //CREATES NEW EXCEL APPLICATION

                Microsoft.Office.Interop.Excel.Application objExcelApp;
                objExcelApp = new Microsoft.Office.Interop.Excel.Application();

                if (objExcelApp == null)
                    return false;

                objExcelApp.DisplayAlerts = false;

                //OPENS EXCEL FILE

                Workbooks objWorkbooks = objExcelApp.Workbooks;
                Workbook objWorkbook =
                    objWorkbooks.Open(PathToExcel, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows,
                                      objMissing, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing);

                //GETS SHEETS COLLECTION

                Sheets objSheets = objWorkbook.Worksheets;
                // Writes into whichever sheet is active when the file opens. Sheets.Add in
                // CREATE_NEW_WORKSHEET makes the new sheet active before saving, so the error
                // sheet is expected to be this one.
                Microsoft.Office.Interop.Excel.Worksheet objWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)objWorkbook.ActiveSheet;

                // A width of 150 characters keeps each long error line readable within column B.
                objWorksheet.get_Range("B:B", objMissing).ColumnWidth = 150;

                objWorksheet.get_Range("B2", objMissing).Value2 = "Error Validations";
                objWorksheet.get_Range("B2", objMissing).Interior.Color = ColorTranslator.ToOle(Color.Silver);
                objWorksheet.get_Range("B2", objMissing).Font.Size = 15;

                objWorksheet.get_Range("B4", objMissing).Value2 = "Challan Details";
                objWorksheet.get_Range("B4", objMissing).Interior.Color = ColorTranslator.ToOle(Color.PowderBlue);

                //SELECTS ERROR DETAILS

                strSQL = "SELECT ERR_TYPE," +
                         "       ERR_CELL," +
                         "       ERR_COLUMN," +
                         "       ERR_SHEET," +
                         "       ERR_DESC" +
                         "  FROM   TEMP_ERR_VALIDATION" +
                         "  ORDER BY ERR_SHEET," +
                         "       ERR_VALIDATION_ID";

                // Ordering by ERR_SHEET groups each sheet's errors together, and ERR_VALIDATION_ID
                // fixes their order inside a group; the heading switch in the loop depends on this
                // grouping.
                objReader = dmlService.J_ExecSqlReturnReader(strSQL);

                if (objReader == null)
                {
                    objReader.Close();
                    objReader.Dispose();
                    return false;
                }

                // Writes one red line per error row into column B, moving down one row after each.
                while (objReader.Read())
                {
                    if (intTemp == 0)
                    {
                        // Only the first row whose sheet is not Challan Details triggers the
                        // heading. For example, challan errors at rows 5 to 7 leave lngRow at 8;
                        // the next deductee row moves it to 10 for the Deductee Details heading
                        // and writes its error at 11, leaving row 9 blank.
                        strSheetName = objReader["ERR_SHEET"].ToString();

                        if (strSheetName != "Challan Details")
                        {
                            lngRow += 2;
                            objWorksheet.get_Range("B" + lngRow, objMissing).Value2 = "Deductee Details";
                            objWorksheet.get_Range("B" + lngRow, objMissing).Interior.Color = ColorTranslator.ToOle(Color.PowderBlue);
                            lngRow += 1;
                            intTemp = 1;
                        }
                    }

                    // The column name has its underscores turned into spaces and CELL removed. For
                    // example, cell C7, column BSR_CODE_CELL and type Invalid give "Cell : C7 -
                    // [BSR CODE ] Invalid"; the space left where CELL was removed stays inside the
                    // brackets.
                    objWorksheet.get_Range("B" + lngRow, objMissing).Value2 = "Cell : " +
                                                                              objReader["ERR_CELL"].ToString() + " - [" +
                                                                              objReader["ERR_COLUMN"].ToString().Replace("_", " ").Replace("CELL", "") + "] " +
                                                                              objReader["ERR_TYPE"].ToString();

                    objWorksheet.get_Range("B" + lngRow, objMissing).Font.Color = ColorTranslator.ToOle(Color.Red);

                    lngRow += 1;
                }
                objReader.Close();
                objReader.Dispose();

                // A single save after the loop keeps every written line; nothing on the sheet is
                // saved if an exception is raised earlier.
                objWorkbook.Save();

                objWorkbook.Close(objMissing, objMissing, objMissing);
                objWorkbook = null;

                objWorkbooks = null;

                objExcelApp.Quit();
                objExcelApp = null;

                return true;
            }
            catch
            {
                return false;
            }
        }

        //WRITE ERROR INTO WORKSHEET FOR SALARY DETAILS FORM

        private bool WRITE_ERROR_WORKSHEET_SD(string ExcelFilePath)
        {
            // Same layout as WRITE_ERROR_WORKSHEET but with a single Salary Details section and no
            // heading switch.
            IDataReader objReader = null;
            long lngRow = 5;
            // Used only as the text of the B4 heading.
            string strSheetName = "Salary Details";

            try
            {
                if (!KILL_EXCEL())
                    return false;

                object PathToExcel = ExcelFilePath;
                object objMissing = System.Reflection.Missing.Value;

                //CREATES NEW EXCEL APPLICATION

                Microsoft.Office.Interop.Excel.Application objExcelApp;
                objExcelApp = new Microsoft.Office.Interop.Excel.Application();

                if (objExcelApp == null)
                    return false;

                objExcelApp.DisplayAlerts = false;

                //OPENS EXCEL FILE

                Workbooks objWorkbooks = objExcelApp.Workbooks;
                Workbook objWorkbook =
                    objWorkbooks.Open(PathToExcel, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows,
                                      objMissing, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing);

                //GETS SHEETS COLLECTION

                Sheets objSheets = objWorkbook.Worksheets;
                Microsoft.Office.Interop.Excel.Worksheet objWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)objWorkbook.ActiveSheet;

                objWorksheet.get_Range("B:B", objMissing).ColumnWidth = 150;

                objWorksheet.get_Range("B2", objMissing).Value2 = "Error Validations";
                objWorksheet.get_Range("B2", objMissing).Interior.Color = ColorTranslator.ToOle(Color.Silver);
                objWorksheet.get_Range("B2", objMissing).Font.Size = 15;

                objWorksheet.get_Range("B4", objMissing).Value2 = strSheetName;
                objWorksheet.get_Range("B4", objMissing).Interior.Color = ColorTranslator.ToOle(Color.PowderBlue);

                //SELECTS ERROR DETAILS

                strSQL = "SELECT ERR_TYPE," +
                         "       ERR_CELL," +
                         "       ERR_COLUMN," +
                         "       ERR_SHEET," +
                         "       ERR_DESC" +
                         "  FROM   TEMP_ERR_VALIDATION" +
                         "  ORDER BY ERR_SHEET," +
                         "       ERR_VALIDATION_ID";

                objReader = dmlService.J_ExecSqlReturnReader(strSQL);

                if (objReader == null)
                {
                    objReader.Close();
                    objReader.Dispose();
                    return false;
                }

                // Rows from every sheet in TEMP_ERR_VALIDATION are listed one after another under
                // the single heading, starting at row 5.
                while (objReader.Read())
                {
                    objWorksheet.get_Range("B" + lngRow, objMissing).Value2 = "Cell : " +
                                                                              objReader["ERR_CELL"].ToString() + " - [" +
                                                                              objReader["ERR_COLUMN"].ToString().Replace("_", " ").Replace("CELL", "") + "] " +
                                                                              objReader["ERR_TYPE"].ToString();

                    objWorksheet.get_Range("B" + lngRow, objMissing).Font.Color = ColorTranslator.ToOle(Color.Red);

                    lngRow += 1;
                }
                objReader.Close();
                objReader.Dispose();

                objWorkbook.Save();

                objWorkbook.Close(objMissing, objMissing, objMissing);
                objWorkbook = null;

                objWorkbooks = null;

                objExcelApp.Quit();
                objExcelApp = null;

                return true;
            }
            catch
            {
                return false;
            }
        }

        //THIS COLORS THE CELL WITH ERRORS

        private bool COLOR_ERROR_CELLS(string ExcelFilePath)
        {
            // Fills each error cell with the colour stored for it, on the sheet named in the same
            // row.
            IDataReader objReader = null;
            long lngRow = 5;

            try
            {
                if (!KILL_EXCEL())
                    return false;

                object PathToExcel = ExcelFilePath;
                object objMissing = System.Reflection.Missing.Value;

                //CREATES NEW EXCEL APPLICATION

                Microsoft.Office.Interop.Excel.Application objExcelApp;
                objExcelApp = new Microsoft.Office.Interop.Excel.Application();

                if (objExcelApp == null)
                    return false;

                objExcelApp.DisplayAlerts = false;

                //OPENS EXCEL FILE

                Workbooks objWorkbooks = objExcelApp.Workbooks;
                Workbook objWorkbook =
                    objWorkbooks.Open(PathToExcel, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows,
                                      objMissing, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing);

                //GETS SHEETS COLLECTION

                Sheets objSheets = objWorkbook.Worksheets;

                //SELECTS ERROR DETAILS

                strSQL = "SELECT ERR_TYPE," +
                         "       ERR_CELL," +
                         "       ERR_COLUMN," +
                         "       ERR_COLOR," +
                         "       ERR_SHEET," +
                         "       ERR_DESC" +
                         "  FROM   TEMP_ERR_VALIDATION" +
                         "  ORDER BY ERR_SHEET";

                // Only ERR_SHEET is ordered, so the order of cells within a sheet is left to the
                // database.
                objReader = dmlService.J_ExecSqlReturnReader(strSQL);

                if (objReader == null)
                {
                    objReader.Close();
                    objReader.Dispose();
                    return false;
                }

                while (objReader.Read())
                {
                    // The sheet is looked up by name for every row; a name that does not exist in
                    // the workbook throws, and the method returns false.
                    Microsoft.Office.Interop.Excel.Worksheet objWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)
                                                                            objWorkbook.Sheets[objReader["ERR_SHEET"].ToString()];
                    // ERR_CELL is passed as a range address, so a range such as A1:C1 colours
                    // every cell in it; ERR_COLOR is read as a .NET colour name, such as Red, and
                    // converted to Excel's OLE colour value.
                    objWorksheet.get_Range(objReader["ERR_CELL"].ToString(), objMissing).Interior.Color = ColorTranslator.ToOle
                                                                                                              (Color.FromName(objReader["ERR_COLOR"].ToString()));

                    // Saving after each cell keeps the colours applied so far on disk even if a
                    // later row throws.
                    objWorkbook.Save();
                    lngRow += 1;
                }
                objReader.Close();
                objReader.Dispose();

                objWorkbook.Save();

                objWorkbook.Close(objMissing, objMissing, objMissing);
                objWorkbook = null;

                objWorkbooks = null;

                objExcelApp.Quit();
                objExcelApp = null;

                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        //THIS CLEARS THE COLOR OF THE CELLS WITH ERRORS

        private bool INITIALIZE_COLOR_ERROR_CELLS(string ExcelFilePath,string FormNo)
        {
            // Removes the fill from every cell recorded for FormNo, so that colours from an
            // earlier validation run do not linger in the workbook.
            IDataReader objReader = null;
            long lngRow = 5;

            try
            {
                if (!KILL_EXCEL())
                    return false;

                object PathToExcel = ExcelFilePath;
                object objMissing = System.Reflection.Missing.Value;

                //CREATES NEW EXCEL APPLICATION

                Microsoft.Office.Interop.Excel.Application objExcelApp;
                objExcelApp = new Microsoft.Office.Interop.Excel.Application();

                if (objExcelApp == null)
                    return false;

                objExcelApp.DisplayAlerts = false;

                //OPENS EXCEL FILE

                Workbooks objWorkbooks = objExcelApp.Workbooks;
                Workbook objWorkbook =
                    objWorkbooks.Open(PathToExcel, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows,
                                      objMissing, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing);

                //GETS SHEETS COLLECTION

                Sheets objSheets = objWorkbook.Worksheets;

                //SELECTS ERROR DETAILS

                strSQL = "SELECT ERR_TYPE," +
                         "       ERR_CELL," +
                         "       ERR_COLUMN," +
                         "       ERR_COLOR," +
                         "       ERR_SHEET," +
                         "       ERR_DESC," +
                         "       ERR_FORM_NO" +
                         "  FROM   TEMP_ERR_VALIDATION" +
                         "  ORDER BY ERR_SHEET";

                objReader = dmlService.J_ExecSqlReturnReader(strSQL);

                if (objReader == null)
                {
                    objReader.Close();
                    objReader.Dispose();
                    return false;
                }

                while (objReader.Read())
                {
                    // An exact string match on ERR_FORM_NO, as stored by SAVE_ERR; rows for other
                    // forms are read but left untouched.
                    if (FormNo == objReader["ERR_FORM_NO"].ToString())
                    {
                        Microsoft.Office.Interop.Excel.Worksheet objWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)
                                                                                objWorkbook.Sheets[objReader["ERR_SHEET"].ToString()];
                        // xlColorIndexNone removes the fill altogether instead of painting the
                        // cell white.
                        objWorksheet.get_Range(objReader["ERR_CELL"].ToString(), objMissing).Interior.ColorIndex = Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexNone;

                        objWorkbook.Save();
                    }
                    lngRow += 1;
                }
                objReader.Close();
                objReader.Dispose();

                objWorkbook.Save();

                objWorkbook.Close(objMissing, objMissing, objMissing);
                objWorkbook = null;

                objWorkbooks = null;

                objExcelApp.Quit();
                objExcelApp = null;

                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        //LOADS IMPORT INTERFACE

        private bool LOAD_IMPORT_INTERFACE()
        {
            // Fills in the import tab only when TEMP_ERR_VALIDATION has no rows. The COUNT(*)
            // result is turned into a string and passed through J_ReturnInt32Value, and only a
            // result of 0 continues.
            try
            {
                //CHECK FOR ERRORS

                if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM TEMP_ERR_VALIDATION"))) == 0)
                {

                    //IF 24Q FORM THEN SHOW THE SD(SALARY DETAILS) INTERFACE

                    if (cmbFormNo.Text == "24Q Salary Details")
                    {
                        // The 24Q Salary Details form has its own tab, with an employee count in
                        // place of the challan and deductee totals.
                        tbcExcelImport.SelectTab(tbpImportSalaryDetails);

                        //SD FORM DETAILS

                        lblSDFinancialYear.Text = cmbFinancialYear.Text;
                        lblSDCompany.Text = cmbCompany.Text;

                        // The company id is the ItemData stored with the selected combo entry, not
                        // its index, so the TAN comes from MST_COMPANY for that company.
                        strSQL = "SELECT TAN_NO" +
                                 "      FROM   MST_COMPANY" +
                                 "      WHERE  COMPANY_ID = " +
                                 Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex));

                        lblSDTAN.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                        strSQL = "SELECT COUNT(*)" +
                                 "      FROM   TEMP_SALARY_DETAILS";
                        
                        // Counts all rows in TEMP_SALARY_DETAILS.
                        lblTotalEmployeeRecords.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                        //DISPLAY NEW DEDUCTEES FOUND

                        if (lngNewDeducteesCreated > 0)
                            lblSDNewDeductees.BackColor = Color.LightGreen;
                        else
                            lblSDNewDeductees.BackColor = Color.Cornsilk;

                        // lngNewDeducteesCreated is set elsewhere in the class; a value above 0
                        // turns the label light green, otherwise it stays cornsilk.
                        lblSDNewDeductees.Text = Convert.ToString(lngNewDeducteesCreated);

                        LoadSDGrid();
                    }
                    else
                    {
                        // Any other form text selects the challan and deductee import tab.
                        tbcExcelImport.SelectTab(tbpImportExcelFile);

                        lblFinancialYear.Text = cmbFinancialYear.Text;
                        lblQtr.Text = cmbQuarter.Text;
                        lblFormNo.Text = cmbFormNo.Text;
                        lblCompanyName.Text = cmbCompany.Text;

                        // The same ItemData lookup as in the salary branch, so both tabs show the
                        // TAN of the selected company.
                        lblTANNo.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT TAN_NO FROM MST_COMPANY WHERE COMPANY_ID = " +
                             Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex))));

                        txtTotalChallanRecords.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(
                                                      "SELECT COUNT(CHALLAN_DETAILS_ID) AS COUNT_CHALLAN_ID FROM TEMP_CHALLAN_DETAILS"));

                        txtTotalDeducteeRecords.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(
                                                       "SELECT COUNT(DEDUCTEE_DETAILS_ID) AS COUNT_DEDUCTEE_DETAIL_ID FROM TEMP_DEDUCTEE_DETAILS"));

                        // SUM over no rows returns NULL, which Convert.ToString turns into "", so
                        // the query runs once to test for that case and again to read the value.
                        // For example, no challan rows gives "0", shown as 0.00; 1234.5 is shown
                        // as 1234.50.
                        txtTotalChallanAmount.Text = String.Format("{0:0.00}", Convert.ToDouble(Convert.ToString
                            (dmlService.J_ExecSqlReturnScalar("SELECT SUM(TOTAL_TAX_DEPOSITED) AS SUM_TOT_TAX FROM TEMP_CHALLAN_DETAILS")) == "" ? "0" :
                                                        Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SUM(TOTAL_TAX_DEPOSITED) AS SUM_TOT_TAX FROM TEMP_CHALLAN_DETAILS"))));

                        txtTotalDeducteeTDS.Text = String.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(dmlService.J_ExecSqlReturnScalar(
                                                   "SELECT SUM(TOTAL_TAX_DEDUCTED) AS SUM_TOTAL_AMOUNT FROM TEMP_DEDUCTEE_DETAILS")) == "" ? "0" :
                                                   Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SUM(TOTAL_TAX_DEDUCTED) AS SUM_TOTAL_AMOUNT FROM TEMP_DEDUCTEE_DETAILS"))));

                        txtAmountPaid.Text = String.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(dmlService.J_ExecSqlReturnScalar
                                             ("SELECT SUM(AMOUNT_PAID) AS PAYMENT_AMOUNT FROM TEMP_DEDUCTEE_DETAILS")) == "" ? "0" :
                                             Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SUM(AMOUNT_PAID) AS PAYMENT_AMOUNT FROM TEMP_DEDUCTEE_DETAILS"))));

                        //DISPLAY NEW DEDUCTEES FOUND

                        if (lngNewDeducteesCreated > 0)
                            lblNewDeducteesFound.BackColor = Color.LightGreen;
                        else
                            lblNewDeducteesFound.BackColor = Color.Cornsilk;


                        // Shows the same new-deductee count as the salary branch, coloured by the
                        // same rule.
                        lblNewDeducteesFound.Text = Convert.ToString(lngNewDeducteesCreated);


                        // The grid is loaded last, after all the summary fields are filled.
                        LoadChallanGrid();
                    }
                    // True means there were no validation errors and the tab is now showing.
                    return true;
                }
                // False is returned both when errors exist and, through the catch block, when any
                // step throws, so the caller cannot tell these cases apart.
                return false;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Grids

        //LOAD VITAL DATA FOR CHALLAN GRID

        private void LoadChallanGrid()
        {
            // One row per SELECT column, in the same order, so the eleven entries here must change
            // together with the eleven columns of strQuery.
            string[,] strGridColumnInfo = new string[11, 7]
                     {{"ChallanID","0","","Right","","",""},
                      {"Sl No.","50","S","","","","" },
                      {"Section No.","75","S","","","","" },
                      {"Challan/Transfer Voucher No.","110","S","","","",""},
                      {"Deposit Date","100","dd/MM/yyyy","","","",""},
                      {"BSR Code/24G No.","100","S","","","",""},
                      {"No of Deductees","100","0","R","","","T"},
                      {"Tax","100","0.00","R","","","T"},
                      {"Deductee Total","100","0.00","R","","","T"},
                      {"Difference","100","0.00","R","","","T"},
                      {"Status .","80","0.00","R","","","T"}
                     };
            // Passed to J_SQLDBFormat with Case_End to build the STATUS column. In the first
            // entry, deposited tax below the deductee total gives Error!!; for example, 1000
            // deposited against 1200 deducted gives DIFF -200 and that status.
            string[,] strFormattedColumnInfo = new string[2, 4]
                    {{"(CDBL(TEMP_CHALLAN_DETAILS.TOTAL_TAX_DEPOSITED) - TEMP_CHALLAN_DETAILS.CTRL_TOT_TAX) < 0 " , "F", "Error!!" ,"T"},
                     {"ZALVINOR","F","","T"}
                    };
            // Keeps challans in the order of their CHALLAN_DETAILS_ID values.
            strOrderBy = "TEMP_CHALLAN_DETAILS.CHALLAN_DETAILS_ID";
            // The comma join with the WHERE on SECTION_NAME drops any challan whose section has no
            // matching MST_SECTION.SECTION_NO. CDBL turns TOTAL_TAX_DEPOSITED into a number before
            // the subtraction.
            strQuery = "SELECT TEMP_CHALLAN_DETAILS.CHALLAN_DETAILS_ID AS CHALLAN_ID,"
                    + " TEMP_CHALLAN_DETAILS.RUNNING_SERIAL_NO   AS SL_NO," +
                    " MST_SECTION.SECTION_NO                   AS SECTION_NO," +
                    " TEMP_CHALLAN_DETAILS.TRF_VCH_CHLN_NO     AS CHALLAN_TRF_NO," +
                    cmnService.J_SQLDBFormat("TEMP_CHALLAN_DETAILS.DATE_TAX_DEPOSITED", J_SQLColFormat.DateFormatDDMMYYYY) +
                    " AS DEPOSIT_DATE," +
                    " TEMP_CHALLAN_DETAILS.BSR_CODE            AS BSR_CODE," +
                    " TEMP_CHALLAN_DETAILS.NO_OF_DEDUCTEES     AS NO_OF_DEDUCTEES," +
                    " CDBL(TEMP_CHALLAN_DETAILS.TOTAL_TAX_DEPOSITED) AS TOT_TAX," +
                    " TEMP_CHALLAN_DETAILS.CTRL_TOT_TAX        AS DEDUCTEE_TOTAL," +
                    "(CDBL(TEMP_CHALLAN_DETAILS.TOTAL_TAX_DEPOSITED) - " +
                    "TEMP_CHALLAN_DETAILS.CTRL_TOT_TAX)       AS DIFF," +
                    cmnService.J_SQLDBFormat(strFormattedColumnInfo, J_SQLColFormat.Case_End) + " AS STATUS" +
                    " FROM   TEMP_CHALLAN_DETAILS,"+
                    "       MST_SECTION WHERE  TEMP_CHALLAN_DETAILS.SECTION_NAME = MST_SECTION.SECTION_NO ";
            
            // strQuery has no ORDER BY of its own; the clause is added here from strOrderBy, and
            // both values stay in class fields.
            strSQL = strQuery + "ORDER BY " + strOrderBy;
            // The previous grid data is cleared before dsetGridClone is replaced with the new
            // result.
            if (dsetGridClone != null)
                dsetGridClone.Clear();
            // dgcViewChallan is passed by ref along with the column layout, and the returned
            // DataSet becomes the new dsetGridClone.
            dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewChallan, strSQL, strGridColumnInfo);
        }
        #endregion
    }
}
