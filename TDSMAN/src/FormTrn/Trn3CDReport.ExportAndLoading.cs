/*
 * Handles the Excel, CSV and return-list work of the 3CD report form. Each Excel method starts its
 * own Excel instance through COM interop, opens or creates a workbook, changes it, saves, closes
 * and quits. On failure it calls CloseUnsaved so no hidden instance keeps the file open. The two
 * export methods open the workbook at the shared field strExcelFilePath and write into its active
 * sheet, so a file must already exist there, for example one made by CREATE_EXCEL_FILE. The load
 * handlers fill the company and FA year combo boxes, and a company choice then loads the grid of
 * returns through the shared dmlService command.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TDSMAN.Classes;
using Excel= Microsoft.Office.Interop.Excel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Diagnostics;
using TDSMAN.FormGen;
using TDSMAN.FormRpt;
using System.Data.SqlClient;
using DGControl;

using System.Data.OleDb;


namespace TDSMAN.FormTrn
{
    public partial class Trn3CDReport : GenForm
    {
        /// <summary>
        /// Creates a blank workbook file at ExcelFilePath. The extension is compared upper-cased,
        /// so "report.xlsx" gives ".XLSX" and the Open XML format. For any other extension neither
        /// SaveAs branch runs. Returns false after showing a message if any Excel call throws.
        /// </summary>
        bool CREATE_EXCEL_FILE(string ExcelFilePath)
        {
            Excel.Application oExcel = null;
            Excel.Workbook oBook = null;
            try
            {
                // Missing.Value fills every optional COM parameter so that Excel applies its own
                // default for it.
                object misValue = System.Reflection.Missing.Value;

                // Excel Type 
                oExcel = new Excel.Application();

                oBook = oExcel.Workbooks.Add(misValue);

                // .XLS is saved in the older binary workbook format. Both branches ask for
                // exclusive access mode.
                if (Path.GetExtension(ExcelFilePath).ToUpper() == ".XLS")
                    oBook.SaveAs(ExcelFilePath, Excel.XlFileFormat.xlWorkbookNormal, misValue, misValue, misValue, misValue, Excel.XlSaveAsAccessMode.xlExclusive, misValue, misValue, misValue, misValue, misValue);

                else if (Path.GetExtension(ExcelFilePath).ToUpper() == ".XLSX")
                    oBook.SaveAs(ExcelFilePath, Excel.XlFileFormat.xlOpenXMLWorkbook, misValue, misValue, misValue, misValue, Excel.XlSaveAsAccessMode.xlExclusive, misValue, misValue, misValue, misValue, misValue);


                // The workbook is closed and Excel quit before the COM references are released,
                // because releasing an object still in use would not end the Excel process.
                oBook.Close(true, misValue, misValue);
                oExcel.Quit();

                // The workbook is released before the application that owns it.
                ReleaseObject(oBook);
                ReleaseObject(oExcel);

                return true;
            }
            catch (Exception)
            {
                // Discards the half-built workbook and quits the instance so the failed run does
                // not leave Excel running in the background.
                CloseUnsaved(oBook, oExcel);
                this.Cursor = Cursors.Default;
                cmnService.J_UserMessage("Excel file creation failed");
                return false;
            }
        }

        /// <summary>
        /// Closes a workbook unsaved and quits Excel after a failure, so no hidden instance is left
        /// holding the file. Either may be null, and a failure of either step is ignored.
        /// </summary>
        void CloseUnsaved(Excel.Workbook book, Excel.Application excel)
        {
            // Each step has its own try so that Quit still runs when closing the workbook throws.
            try
            {
                if (book != null)
                    book.Close(false, Type.Missing, Type.Missing);
            }
            catch
            {
            }
            try
            {
                if (excel != null)
                    excel.Quit();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Drops the runtime wrapper's reference to a COM object so Excel can exit, and skips the
        /// release for non-COM objects. GC.Collect sits in finally, so it runs whether or not the
        /// release failed. Failures are shown in a MessageBox rather than through cmnService.
        /// </summary>
        void ReleaseObject(object obj)
        {
            try
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(obj)) System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                MessageBox.Show("Exception Occured while releasing object " + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Opens the existing workbook, adds one sheet named WorksheetName, saves and quits. A name
        /// already used in the workbook makes Excel throw when Name is set. The catch then closes
        /// without saving, so the file keeps its earlier sheets.
        /// </summary>
        bool CREATE_NEW_WORKSHEET(string ExcelFilePath, string WorksheetName)
        {
            Excel.Application objXL = null;
            Excel.Workbook objWorkbook = null;
            try
            {
                // A null path becomes an empty string, so Open fails inside the try and the catch
                // handles it.
                string fileName = ExcelFilePath ?? "";
                object Nothing = Type.Missing;
                objXL = new Excel.Application();
               // With alerts off, Save and Close do not wait on a dialog that no one can see in
               // this hidden instance.
               objXL.DisplayAlerts = false;
                if (objXL == null)
                    return false;

                Excel.Workbooks objWorkbooks = objXL.Workbooks;
                objWorkbook = objWorkbooks.Open(fileName, Nothing, Nothing,
                              Nothing, Nothing, Nothing, Nothing, Excel.XlPlatform.xlWindows,
                              Nothing, Nothing, Nothing, Nothing, Nothing, Nothing, Nothing);
                Excel.Sheets objWorksheets = objWorkbook.Worksheets;

                // Adding with no Before or After puts the new sheet before the active one and
                // makes it active. That saved active sheet is the one the export methods rename
                // and fill when they reopen the file.
                Excel.Worksheet objWorksheet = (objWorksheets.Add(Nothing, Nothing, Nothing, Nothing) as Excel.Worksheet);
                objWorksheet.Name = WorksheetName;

                // Saved before closing. Close with missing arguments then finds no unsaved changes
                // to ask about.
                objWorkbook.Save();
                objWorkbook.Close(Nothing, Nothing, Nothing);
                objWorksheet = null;
                objWorksheets = null;
                objWorkbook = null;
                objWorkbooks = null;
                objXL.Quit();
                objXL = null;

                return true;
               
            }
            catch (Exception ex)
            {
                CloseUnsaved(objWorkbook, objXL);
                cmnService.J_UserMessage(ex.Message);
                this.Cursor = Cursors.Default;
                cmnService.J_UserMessage("Excel file creation failed");
                return false;
            }
        }

        /// <summary>
        /// Deletes the first sheet whose trimmed name equals ExcelSheet, saves, and quits. If no
        /// sheet matches, the file is saved unchanged and true is returned. Excel refuses to delete
        /// a workbook's last sheet, so that case throws and returns false.
        /// </summary>
        bool DELETE_WORKSHEET(string ExcelFilePath, string ExcelSheet)
        {
            Excel.Application objXL = null;
            Excel.Workbook objWorkbook = null;
            try
            {
                string fileName = ExcelFilePath ?? "";
                object Nothing = Type.Missing;
                objXL = new Excel.Application();
               

                if (objXL == null)
                    return false;

                // Alerts are off because Delete otherwise asks the user to confirm.
                objXL.DisplayAlerts = false;
                
                Excel.Workbooks objWorkbooks = objXL.Workbooks;
                objWorkbook = objWorkbooks.Open(fileName, Nothing, Nothing,
                              Nothing, Nothing, Nothing, Nothing, Excel.XlPlatform.xlWindows,
                              Nothing, Nothing, Nothing, Nothing, Nothing, Nothing, Nothing);
                Excel.Sheets objWorksheets = objWorkbook.Worksheets;
                foreach (Excel.Worksheet objSheet in objWorkbook.Sheets)
                {
                    // Only the sheet's name is trimmed, and the comparison is case-sensitive. A
                    // sheet "Data " matches "Data", but a sheet "data" does not.
                    if (objSheet.Name.ToString().Trim() == ExcelSheet)
                    {
                        objSheet.Delete();
                        // The loop stops at the first match, because deleting changes the Sheets
                        // collection being enumerated.
                        break;
                    }
                }

                objWorkbook.Save();
                objWorkbook.Close(Nothing, Nothing, Nothing);
                objWorkbook = null;
                objWorkbooks = null;   
                objXL.Quit();               
                objXL = null;
                
                return true;

            }
            catch
            {
                CloseUnsaved(objWorkbook, objXL);
                this.Cursor = Cursors.Default;
                cmnService.J_UserMessage("Excel file creation failed");
                return false;
            }
        }

        /// <summary>
        /// Writes into the active sheet of the workbook at strExcelFilePath and renames that sheet.
        /// A failure is shown as a user message and returns false.
        /// </summary>
        bool ExportToExcelFromDataTable(DataTable myDataTable, string SheetName)
        {
            // Lets finalizers queued by earlier collections, such as the GC.Collect in
            // ReleaseObject, finish before a new Excel instance starts.
            GC.WaitForPendingFinalizers();
            Excel.Application oXL = null;
            Excel.Workbook objWorkbook = null;
            try
            {
                oXL = new Excel.Application();
                Excel.Workbooks objWorkbooks = oXL.Workbooks;
                object Nothing = Type.Missing;

                objWorkbook = objWorkbooks.Open(strExcelFilePath, Nothing, Nothing,
                              Nothing, Nothing, Nothing, Nothing, Excel.XlPlatform.xlWindows,
                              Nothing, Nothing, Nothing, Nothing, Nothing, Nothing, Nothing);
                Excel.Worksheet objSheet = (Excel.Worksheet)objWorkbook.ActiveSheet;               
                objSheet.Name = SheetName;              
                
                // Row 1 holds the headers and data starts at row 2, with 1-based Excel column
                // indexes. Two columns and three rows fill A1:B1 with headers and A2:B4 with
                // values.
                int colIndex = 0;
                int rowIndex = 1;

                foreach (DataColumn col in myDataTable.Columns)
                {
                    colIndex = colIndex + 1;
                    objSheet.Cells[1, colIndex] = col.ColumnName;
                }


                foreach (DataRow row in myDataTable.Rows)
                {
                    rowIndex = rowIndex + 1;
                    colIndex = 0;                   
                    foreach (DataColumn col in myDataTable.Columns)
                    {
                        colIndex = colIndex + 1;                        
                        // Each cell is set by a separate COM call, so large tables take one round
                        // trip per value.
                        objSheet.Cells[rowIndex, colIndex] = row[col.ColumnName];
                    }
                }

                // Column widths are fitted after all values are in, so the widest value sets each
                // width.
                objSheet.Columns.AutoFit();
                objWorkbook.Save();
                objWorkbook.Close(Nothing, Nothing, Nothing);

                objWorkbook = null;
                objWorkbooks = null;
                objSheet = null;
                oXL.Quit();
                oXL = null;

            }
            catch (Exception ex)
            {
                // The open workbook is discarded unsaved and the error text is shown. Unlike the
                // creation methods, the cursor is not reset here.
                CloseUnsaved(objWorkbook, oXL);
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Runs strSQL into the shared myDataSet field, then writes its first table into the active
        /// sheet of strExcelFilePath, using the same header-row layout as
        /// ExportToExcelFromDataTable. Other tables in the result are ignored. If the query gives
        /// no table, the Tables[0] access throws and the catch returns false.
        /// </summary>
        bool ExportToExcelFromSQL(string strSQL, string SheetName)
        {
            System.GC.WaitForPendingFinalizers();
            Excel.Application oXL = null;
            Excel.Workbook objWorkbook = null;
            try
            {
                myDataSet = new DataSet();
                myDataSet = dmlService.J_ExecSqlReturnDataSet(strSQL);

                oXL = new Excel.Application();
                Excel.Workbooks objWorkbooks = oXL.Workbooks;
                object Nothing = Type.Missing;

                objWorkbook = objWorkbooks.Open(strExcelFilePath, Nothing, Nothing,
                              Nothing, Nothing, Nothing, Nothing, Excel.XlPlatform.xlWindows,
                              Nothing, Nothing, Nothing, Nothing, Nothing, Nothing, Nothing);
                Excel.Worksheet objSheet = (Excel.Worksheet)objWorkbook.ActiveSheet;
                objSheet.Name = SheetName;
                
                int colIndex = 0;
                int rowIndex = 1;

                foreach (DataColumn col in myDataSet.Tables[0].Columns)
                {
                    colIndex = colIndex + 1;
                    objSheet.Cells[1, colIndex] = col.ColumnName;
                }


                foreach (DataRow row in myDataSet.Tables[0].Rows)
                {
                    rowIndex = rowIndex + 1;
                    colIndex = 0;
                    foreach (DataColumn col in myDataSet.Tables[0].Columns)
                    {
                        colIndex = colIndex + 1;

                        // A 10-character value is checked for '/' or '-' at the positions J_Mid
                        // returns for 2 and 5. A value shaped like a formatted date passes this
                        // test.
                        if (row[col.ColumnName].ToString().Length == 10)
                        {
                            if ((cmnService.J_Mid(row[col.ColumnName].ToString(), 2, 1) == "/" || cmnService.J_Mid(row[col.ColumnName].ToString(), 2, 1) == "-") &&
                                (cmnService.J_Mid(row[col.ColumnName].ToString(), 5, 1) == "/" || cmnService.J_Mid(row[col.ColumnName].ToString(), 5, 1) == "-"))
                            {
                                // The leading apostrophe makes Excel keep the value as text
                                // instead of converting it into a date.
                                objSheet.Cells[rowIndex, colIndex] = "'" + row[col.ColumnName];
                            }
                            else
                            {
                                objSheet.Cells[rowIndex, colIndex] = row[col.ColumnName];
                            }
                        }
                        else
                        {
                            objSheet.Cells[rowIndex, colIndex] = row[col.ColumnName];
                        }

                    }
                }

                objSheet.Columns.AutoFit();
                objWorkbook.Save();
                objWorkbook.Close(Nothing, Nothing, Nothing);

                objWorkbook = null;
                objWorkbooks = null;
                objSheet = null;
                oXL.Quit();
                oXL = null; 

            }
            catch (Exception ex)
            {
                CloseUnsaved(objWorkbook, oXL);
                cmnService.J_UserMessage(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs strSQL and writes the whole result as one CSV text through cmnService, building it
        /// first in memory. Every header and value is followed by a comma, so each line ends with a
        /// trailing comma before CRLF. Columns ID and NAME with a row 1 and "A, B" give "ID,NAME,"
        /// then "1,"A, B",". Any exception returns false without a message.
        /// </summary>
        protected bool ExportToCSV(string strSQL, string CSVFile)
        {
            try
            {
                DataTable dataTable = dmlService.J_ExecSqlReturnDataTable(strSQL);

                StreamWriter streamWriter = cmnService.J_ReturnStreamWriter(CSVFile);
            
                StringBuilder builder = new StringBuilder();
                for (int columnNumber = 0; columnNumber < dataTable.Columns.Count; columnNumber++)
                {
                    builder.Append(dataTable.Columns[columnNumber].ColumnName + ",");

                }
                // Ends the header line with CRLF before the first data row.
                builder.Append("\r\n");

                for (int rowNumber = 0; rowNumber < dataTable.Rows.Count; rowNumber++)
                {
                    for (int columnNumber = 0; columnNumber < dataTable.Columns.Count; columnNumber++)
                    {
                        // The comma test runs on the ToString text. A DBNull value gives an empty
                        // string and is written as an empty field.
                        if (dataTable.Rows[rowNumber][columnNumber].ToString().Contains(","))
                        {
                            builder.Append("\"" + dataTable.Rows[rowNumber][columnNumber].ToString() + "\",");
                        }
                        else
                        {
                            builder.Append(dataTable.Rows[rowNumber][columnNumber].ToString() + ",");
                        }

                    }

                    builder.Append("\r\n");

                }

                cmnService.J_WriteLine(ref streamWriter, builder.ToString());

                // The writer is flushed before it is closed, so the built text reaches the file.
                streamWriter.Flush();
                streamWriter.Close();

                return true;
            }
            catch(Exception)
            {
                return false;
            }
            
           
        }

        
        /// <summary>
        /// Gets a link from the Registration service for code "M0070", this install's serial number
        /// and its version type. The link is then opened with the shell's default handler.
        /// </summary>
        private void pctVideoDemo_Click(object sender, EventArgs e)
        {
            TDSMAN.TDSMAN_WEB.Registration objregistration = new TDSMAN.TDSMAN_WEB.Registration();
            System.Diagnostics.Process.Start(objregistration.GetYoutubeLink("M0070", TdsMan.GetSerialNo(),
                TDSMAN.Classes.TDSMAN.T_pVersionType.ToString(), ""));
        }

        /// <summary>
        /// Runs each time the form becomes active, not just when it is first shown, so blResize is
        /// reset on every return to the form.
        /// </summary>
        private void Trn3CDReport_Activated(object sender, EventArgs e)
        {
            blResize = false;
        }

        /// <summary>
        /// Fills the company ("NAME [TAN]", as btnGoPrint_Click cuts the TAN and name from the
        /// caption) and FA year lists; their item data are COMPANY_ID and ASST_ID.
        /// </summary>
        private void Trn3CDReport_Load(object sender, EventArgs e)
        {
            try
            {
                // Lists visible FA years with the highest ASST_ID first. If this list cannot be
                // filled, the company list is left empty.
                strSQL = " SELECT ASST_ID, FA_YEAR FROM MST_ASSESSMENT WHERE VISIBILITY_FLAG = 0 ORDER BY ASST_ID DESC";
                if (!dmlService.J_PopulateComboBox(strSQL, ref cmbFinancialYear, 1, J_ComboBoxSelectedIndex.YES)) return;
                // J_ConcateSQLSyntaxOperator supplies the string concatenation operator of the
                // database in use, so one query builds the "NAME [TAN]" caption.
                strSQL = " SELECT COMPANY_ID, COMPANY_NAME " + cmnService.J_ConcateSQLSyntaxOperator() + " ' [' " + cmnService.J_ConcateSQLSyntaxOperator() + " TAN_NO " + cmnService.J_ConcateSQLSyntaxOperator() + " ']' FROM MST_COMPANY WHERE INACTIVE_FLAG = 0 ORDER BY COMPANY_NAME";
                if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCompany, 1, J_ComboBoxSelectedIndex.YES)) return;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Each change of company reloads the returns grid for the current year selection.
        /// </summary>
        private void cmbCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadReturnDetails();
        }

        /// <summary>
        /// Lists the returns of the chosen company and FA year in the columns btnGoPrint_Click
        /// reads: 1 form, 3 quarter, 6 source (C: consolidated file, R: the return prepared here).
        /// A quarter with a consolidated file is listed once, from that file.
        /// </summary>
        private void LoadReturnDetails()
        {
            try
            {
                // The grid is cleared first, so an early return or failed query shows no rows
                // rather than the previous company's returns.
                dgvReturnDetails.DataSource = null;
                if (cmbCompany.SelectedIndex < 0 || cmbFinancialYear.SelectedIndex < 0) return;
                // The ids are read back from the item data stored when the combo boxes were
                // filled.
                int intAsstId = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex));
                int intCompanyId = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex));
                if (intAsstId <= 0 || intCompanyId <= 0) return;

                // ORDER BY 2, 4 sorts by FORM_NO and then QTR. Take a consolidated file for form X
                // quarter Q1, plus regular returns for X in Q1 and Q2. NOT EXISTS drops the
                // regular Q1 row, so the grid shows a C row for Q1 and an R row for Q2.
                strSQL = "SELECT BATCH_HEADER_ID AS ID, FORM_NO, 'Consolidated file' AS SOURCE, QTR, DATE_OF_FILING, RETURN_LAST_DATE, 'C' AS TYPE" +
                         " FROM COR_HDR_BATCH_3CD WHERE ASST_ID = @ASST_ID AND COMPANY_ID = @COMPANY_ID" +
                         " UNION ALL " +
                         "SELECT BASIC_INFO_ID AS ID, FORM_NO, 'Regular return' AS SOURCE, QTR, DATE_OF_FILING, RETURN_LAST_DATE, 'R' AS TYPE" +
                         " FROM TRN_BASIC_INFO WHERE ASST_ID = @ASST_ID2 AND COMPANY_ID = @COMPANY_ID2" +
                         " AND NOT EXISTS (SELECT * FROM COR_HDR_BATCH_3CD WHERE COR_HDR_BATCH_3CD.ASST_ID = @ASST_ID3 AND COR_HDR_BATCH_3CD.COMPANY_ID = @COMPANY_ID3" +
                         " AND COR_HDR_BATCH_3CD.FORM_NO = TRN_BASIC_INFO.FORM_NO AND COR_HDR_BATCH_3CD.QTR = TRN_BASIC_INFO.QTR)" +
                         " ORDER BY 2, 4";
                // The command object is shared through dmlService. Its parameters are cleared
                // before use and again after the query, so values from another caller cannot carry
                // over.
                IDbCommand command = dmlService.J_pCommand;
                command.Parameters.Clear();
                // Each placeholder name appears once in the SQL, so the two ids are bound three
                // times each under six names.
                foreach (string strName in new[] { "@ASST_ID", "@COMPANY_ID", "@ASST_ID2", "@COMPANY_ID2", "@ASST_ID3", "@COMPANY_ID3" })
                {
                    IDbDataParameter parameter = command.CreateParameter();
                    parameter.ParameterName = strName;
                    // "@ASST_ID", "@ASST_ID2" and "@ASST_ID3" all start with "@ASST_ID" and get
                    // the year id. The three company names get the company id.
                    parameter.Value = strName.StartsWith("@ASST_ID") ? intAsstId : intCompanyId;
                    command.Parameters.Add(parameter);
                }
                DataSet dsReturns = dmlService.J_ExecSqlReturnDataSet(command, strSQL);
                command.Parameters.Clear();
                // A null result or one with no tables leaves the grid cleared.
                if (dsReturns != null && dsReturns.Tables.Count > 0)
                    dgvReturnDetails.DataSource = dsReturns.Tables[0];
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Disposes the designer-created components on an explicit dispose, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
