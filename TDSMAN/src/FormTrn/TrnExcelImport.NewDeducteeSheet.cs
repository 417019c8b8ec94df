/*
 * Three helpers of the TrnExcelImport form drive Excel through COM interop and copy database rows
 * into a workbook or a table. CREATE_NEW_DEDUCTEE_WORKSHEET adds and names a worksheet and saves
 * the file. WRITE_NEW_DEDUCTEE_MASTER_SHEET then reopens it and fills the active sheet with a
 * title, headers and one row per TEMP_DEDUCTEE_MASTER record; Excel makes a sheet added this way
 * the active one, so calling the create method first is what directs the rows onto the new sheet.
 * InsertCompanyBasicInfo reads one company's master record with its lookup joins and copies it
 * into TRN_COMPANY_INFO under a given basic-info id. All three share the form's strSQL field and
 * its dmlService and cmnService helpers, and report failure by returning false.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Office.Interop.Excel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

using TDSMAN.FormGen;
using TDSMAN.Classes;

namespace TDSMAN.FormTrn
{
    public partial class TrnExcelImport : GenForm 
    {
        #region Private Methods

        // New Deductee Worksheet .......

        private bool CREATE_NEW_DEDUCTEE_WORKSHEET(string ExcelFilePath)
        {
            // Adds one worksheet, named by strNewDeducteeWorkSheetName, to the workbook at
            // ExcelFilePath and saves it. Any failure gives false instead of an exception, with
            // the workbook closed unsaved and Excel quit.
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            // Declared outside the try so the catch block can still close the workbook and quit
            // Excel when a later step throws.
            Microsoft.Office.Interop.Excel.Workbook excelWorkBook = null;
            try
            {
                // Nothing is opened unless KILL_EXCEL succeeds; a false result from it is passed
                // straight back.
                if (!KILL_EXCEL())
                    return false;

                // Concatenating with an empty string turns a null path into an empty string before
                // it reaches Excel.
                string Text = "" + ExcelFilePath;

                // System.Type.Missing fills every optional COM argument the call does not need, so
                // Excel applies its own default for each.
                object Missing = System.Type.Missing;

                excelApp = new 
                        Microsoft.Office.Interop.Excel.Application();
                // With alerts off, Excel does not stop to show dialogs during the unattended open,
                // rename and save below.
                excelApp.DisplayAlerts = false;

                if (excelApp == null) return false;
                Microsoft.Office.Interop.Excel.Workbooks excelWorkBooks = excelApp.Workbooks;
                    // Of the fifteen Open arguments only the eighth, the file origin, is given a
                    // value (xlWindows); the rest take Excel's defaults.
                    excelWorkBook = excelWorkBooks.Open(
                        Text, Missing, Missing, Missing, Missing, 
                        Missing, Missing, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, 
                        Missing, Missing, Missing, Missing, Missing, Missing, Missing);

                 Microsoft.Office.Interop.Excel.Sheets excelSheets = excelWorkBook.Worksheets;
                    // With Before, After, Count and Type all missing, Excel inserts a single blank
                    // worksheet ahead of the active sheet and activates it.
                    Microsoft.Office.Interop.Excel.Worksheet excelWorkSheet =
                                  (Microsoft.Office.Interop.Excel.Worksheet)excelSheets.Add(
                                      Missing, Missing, Missing, Missing);
                    // If the workbook already holds a sheet with this name, Excel refuses the
                    // rename, and the catch path closes without saving, so the added sheet is not
                    // kept.
                    excelWorkSheet.Name = strNewDeducteeWorkSheetName;
                // The save overwrites the file at ExcelFilePath in place; the close that follows
                // has nothing left unsaved.
                excelWorkBook.Save();
                excelWorkBook.Close(Missing, Missing, Missing);

                // Clearing the locals drops this method's references to the workbook, sheets and
                // worksheet before Excel is told to quit.
                excelWorkSheet = null;
                excelSheets = null;
                excelWorkBook = null;
                excelWorkBooks = null;
                excelApp.Quit();

                excelApp = null;

                return true;
            }
            catch (Exception exErrObj)
            {
                // Each cleanup call sits in its own empty try so a failing Close still lets Quit
                // run; Close(false) discards any unsaved change, such as the added sheet.
                try
                {
                    if (excelWorkBook != null)
                        excelWorkBook.Close(false, System.Type.Missing, System.Type.Missing);
                }
                catch
                {
                }
                try
                {
                    if (excelApp != null)
                        excelApp.Quit();
                }
                catch
                {
                }
                excelWorkBook = null;
                excelApp = null;
                return false;
            }
        }

        // New Deductee Master Sheet .......

        private bool WRITE_NEW_DEDUCTEE_MASTER_SHEET(string ExcelFilePath)
        {
            // Declared before the try; it stays null until the SELECT below is run.
            IDataReader objReader = null;

            // Data starts on row 5 because row 2 holds the merged title, row 3 is left blank and
            // row 4 holds the column headers.
            long currentRow = 5;

            try
            {
                if (!KILL_EXCEL())
                    return false;

               // As in the create method, a null path becomes an empty string here.
               string Text = "" + ExcelFilePath;

               object Missing = System.Type.Missing;

               // This method's Excel objects are locals inside the try, so its catch block has no
               // references with which to close them.
               Microsoft.Office.Interop.Excel.Application excelApp =
                    new Microsoft.Office.Interop.Excel.Application();

               if (excelApp == null) return false;

               excelApp.DisplayAlerts = false;

               Microsoft.Office.Interop.Excel.Workbooks excelWorkBooks;
               Microsoft.Office.Interop.Excel.Workbook excelWorkBook;

               excelWorkBooks = excelApp.Workbooks;
               excelWorkBook = excelWorkBooks.Open(
                    Text, Missing, Missing, Missing, Missing,
                    Missing, Missing, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows,
                    Missing, Missing, Missing, Missing, Missing, Missing, Missing);

               Microsoft.Office.Interop.Excel.Sheets excelSheets;

               excelSheets = excelWorkBook.Worksheets;

               // The rows go to whichever sheet the workbook opens with as active, which after
               // CREATE_NEW_DEDUCTEE_WORKSHEET is the sheet it added.
               Microsoft.Office.Interop.Excel.Worksheet excelWorkSheet = 
                   (Microsoft.Office.Interop.Excel.Worksheet )excelWorkBook.ActiveSheet;

               String strMasterEntityName = "";

               // The label depends only on the form number text: "24Q" or "24Q Salary Details"
               // gives "Employee", any other value, for example "26Q", gives "Deductee".
               if (cmbFormNo.Text == "24Q" || cmbFormNo.Text == "24Q Salary Details")
                   strMasterEntityName = "Employee";
               else
                   strMasterEntityName = "Deductee";

               // B2:D2 is merged so the title spans all three data columns; the value is then set
               // on B2, the top-left cell of the merged area.
               excelWorkSheet.get_Range("B2", "D2").MergeCells = true;

               // With "Employee" the title reads "List of Employees not found in Master"; the
               // plural is made by appending "s".
               excelWorkSheet.get_Range("B2", Missing).Value2 = "List of " + strMasterEntityName + "s not found in Master";
               excelWorkSheet.get_Range("B2", Missing).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightSteelBlue);
               excelWorkSheet.get_Range("B2", Missing).Font.Size = 11;

               // Row 4 carries the three headers, each shaded PowderBlue, in columns B, C and D to
               // match the data cells written per row.
               excelWorkSheet.get_Range("B4", Missing).Value2 = "Srl No.";
               excelWorkSheet.get_Range("B4", Missing).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.PowderBlue);
                
               excelWorkSheet.get_Range("C4", Missing).Value2 = strMasterEntityName + " Name";
               excelWorkSheet.get_Range("C4", Missing).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.PowderBlue);
               // Column C is widened for names and column D narrowed for PAN values; column B
               // keeps Excel's default width.
               excelWorkSheet.get_Range("C:C", Missing).ColumnWidth = 80;

               excelWorkSheet.get_Range("D4", Missing).Value2 = strMasterEntityName + " PAN";
               excelWorkSheet.get_Range("D4", Missing).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.PowderBlue);
               excelWorkSheet.get_Range("D:D", Missing).ColumnWidth = 15;

               // Overwrites the form-wide strSQL field; with no WHERE clause every row of
               // TEMP_DEDUCTEE_MASTER is listed.
               strSQL  = "SELECT DEDUCTEE_NAME,            DEDUCTEE_PAN     FROM   TEMP_DEDUCTEE_MASTER ";

               objReader = dmlService.J_ExecSqlReturnReader(strSQL);

               // A null reader ends the method before the save, so the header cells written above
               // are not stored in the file.
               if (objReader == null)
               {
                   return false;
               }

               
               // Serial numbers run from 1 independently of the sheet row, so row 5 gets 1, row 6
               // gets 2, and in general the serial is currentRow minus 4.
               int j = 1;

               while (objReader.Read())
               {
                   // Post-increment writes the current serial and then advances it for the next
                   // record.
                   excelWorkSheet.get_Range("B" + currentRow, Missing).Value2 = (j++);
                   
                   // A database null in either column becomes an empty cell, since ToString on
                   // DBNull gives an empty string.
                   excelWorkSheet.get_Range("C" + currentRow, Missing).Value2
                        = objReader["DEDUCTEE_NAME"].ToString();

                   excelWorkSheet.get_Range("D" + currentRow, Missing).Value2
                        = objReader["DEDUCTEE_PAN"].ToString();

                  // currentRow is a long, and is concatenated with the column letter to form
                  // addresses such as "C5", "C6".
                  currentRow = currentRow + 1;
               }

               // The reader is closed and disposed only on this success path, after the last row
               // has been read.
               objReader.Close();
               objReader.Dispose();

               // Save overwrites the workbook at the same path it was opened from.
               excelWorkBook.Save();
               excelWorkBook.Close(Missing, Missing, Missing);

               excelWorkSheet = null;
               excelSheets = null;
               excelWorkBook = null;
               excelWorkBooks = null;

               excelApp.Quit();

               excelApp = null;

               return true;
            }
            catch
            {
                // Any exception thrown above, from Excel or from the database, is swallowed and
                // reported as false.
                return false;
            }
        }

        // Company Info Insert ............................... 

        private bool InsertCompanyBasicInfo(long CompanyId, long BasicInfoId)
        {
            // Declared before the query; it stays null until J_ExecSqlReturnReader returns.
            IDataReader objReader = null;

            // Every field starts as an empty string or zero, so if no company row is returned the
            // INSERT below still runs with these defaults.
            String TanNo = "";
	        String PanNo = "";
	        String CompanyName = "";
	        String BranchDiv = "";
            long DCategoryId = 0;

            long MinistryId = 0;
            String MinistryOther = "";
	        String Address1 = "", Address2 = "";
	        String Address3 = "", Address4 = "", Address5 = "";
            long StateId = 0;

            String PinCode = "";
            String Std = "", Phone = "";
            String Email = "";
	        String PersonName = "", Designation = "", FatherName = "";
	        String PAddress1 = "", PAddress2 = "";
	        String PAddress3 = "", PAddress4 = "", PAddress5 = "";
            long PStateId = 0;

	        String PPinCode = "", PStd = "", PPhone = "";
	        String PEmail = "", PMobile = "";

	        String PAOCode = "", PAORegNo = "";
	        String DDOCode = "", DDORegNo = "";
            long DStateId = 0;

            // Inner joins to MST_CATEGORY and to MST_STATE on STATE_ID and P_STATE_ID drop the
            // company if any of those lookups has no match, while the left joins on D_STATE_ID and
            // MINISTRY_ID keep it; MST_STATE is joined three times under separate aliases for the
            // three state columns. CompanyId is concatenated into the WHERE clause as a bare
            // number.
            strSQL = "SELECT  MST_COMPANY.COMPANY_ID            AS COMPANY_ID, " +
                            "MST_COMPANY.COMPANY_NAME          AS COMPANY_NAME, " +
                            "MST_COMPANY.TAN_NO                AS TAN_NO, " +
                            "MST_COMPANY.PAN_NO                AS PAN_NO, " +
                            "MST_COMPANY.BRANCH_DIV            AS BRANCH_DIV, " +
                            "MST_COMPANY.D_CATEGORY_ID         AS D_CATEGORY_ID, " +
                            "MST_CATEGORY.CATEGORY_DESCRIPTION AS CATEGORY_DESCRIPTION, " +
                            "MST_CATEGORY.CATEGORY_CODE        AS CATEGORY_CODE, " +

                            "MST_COMPANY.FILE_PREFIX           AS FILE_PREFIX, " +
                            "MST_COMPANY.ADDRESS1              AS ADDRESS1, " +
                            "MST_COMPANY.ADDRESS2              AS ADDRESS2, " +
                            "MST_COMPANY.ADDRESS3              AS ADDRESS3, " +
                            "MST_COMPANY.ADDRESS4              AS ADDRESS4, " +
                            "MST_COMPANY.ADDRESS5              AS ADDRESS5, " +
                            "MST_COMPANY.STATE_ID              AS STATE_ID, " +
                            "MST_STATE.STATE_NAME              AS STATE_NAME, " +
                            "MST_COMPANY.PIN_CODE              AS PIN_CODE, " +
                            "MST_COMPANY.STD                   AS STD, " +
                            "MST_COMPANY.PHONE                 AS PHONE, " +
                            "MST_COMPANY.EMAIL                 AS EMAIL, " +
                            "MST_COMPANY.PERSON_NAME           AS PERSON_NAME, " +
                            "MST_COMPANY.DESIGNATION           AS DESIGNATION, " +
                            "MST_COMPANY.FATHER_NAME           AS FATHER_NAME, " +

                            "MST_COMPANY.P_ADDRESS1            AS P_ADDRESS1, " +
                            "MST_COMPANY.P_ADDRESS2            AS P_ADDRESS2, " +
                            "MST_COMPANY.P_ADDRESS3            AS P_ADDRESS3, " +
                            "MST_COMPANY.P_ADDRESS4            AS P_ADDRESS4, " +
                            "MST_COMPANY.P_ADDRESS5            AS P_ADDRESS5, " +
                            "MST_COMPANY.P_STATE_ID            AS P_STATE_ID, " +
                            "RP_STATE.STATE_NAME               AS RP_STATE_NAME, " +
                            "MST_COMPANY.P_PIN_CODE            AS P_PIN_CODE, " +
                            "MST_COMPANY.P_PHONE               AS P_PHONE, " +
                            "MST_COMPANY.P_STD                 AS P_STD, " +
                            "MST_COMPANY.P_EMAIL               AS P_EMAIL, " +
                            "MST_COMPANY.P_MOBILE              AS P_MOBILE, " +
                            "MST_COMPANY.PAO_CODE              AS PAO_CODE, " +
                            "MST_COMPANY.PAO_REG_NO            AS PAO_REG_NO, " +
                            "MST_COMPANY.DDO_CODE              AS DDO_CODE, " +
                            "MST_COMPANY.DDO_REG_NO            AS DDO_REG_NO, " +
                            "MST_COMPANY.D_STATE_ID            AS D_STATE_ID, " +
                            "D_STATE.STATE_NAME                AS D_STATE_NAME, " +
                            "MST_COMPANY.MINISTRY_ID           AS MINISTRY_ID, " +
                            "MST_MINISTRY.MINISTRY_NAME        AS MINISTRY_NAME, " +
                            "MST_COMPANY.MINISTRY_OTHER        AS MINISTRY_OTHER, " +
                            "MST_COMPANY.CIT_TDS_ADDRESS       AS CIT_TDS_ADDRESS, " +
                            "MST_COMPANY.CIT_TDS_CITY          AS CIT_TDS_CITY, " +
                            "MST_COMPANY.CIT_TDS_PINCODE       AS CIT_TDS_PINCODE " +

                    "FROM    (((((MST_COMPANY INNER JOIN MST_CATEGORY " +
                              "ON MST_COMPANY.D_CATEGORY_ID     = MST_CATEGORY.CATEGORY_ID) " +
                    "INNER JOIN MST_STATE " +
                              "ON MST_COMPANY.STATE_ID    = MST_STATE.STATE_ID) " +
                    "INNER JOIN MST_STATE AS RP_STATE " +
                              "ON MST_COMPANY.P_STATE_ID = RP_STATE.STATE_ID) " +
                    "LEFT JOIN  MST_STATE AS D_STATE " +
                              "ON MST_COMPANY.D_STATE_ID        = D_STATE.STATE_ID) " +
                    "LEFT JOIN  MST_MINISTRY " +
                              "ON MST_COMPANY.MINISTRY_ID       = MST_MINISTRY.MINISTRY_ID) " +
                    "WHERE   MST_COMPANY.COMPANY_ID      = " + CompanyId + " ";

            // strSQL is the form-wide field, so this query replaces whatever a previous method
            // left in it.
            objReader = dmlService.J_ExecSqlReturnReader(strSQL);

            // Only a null reader is treated as failure; an empty result set goes on to the INSERT
            // with the default values.
            if (objReader == null)
            {
                return false;
            }

            // Each row read overwrites the locals, so if several rows came back, the last one read
            // would be the one inserted.
            while (objReader.Read())
            {
                // Convert.ToString maps a database null to an empty string, so nullable text
                // columns arrive here as "".
                TanNo = Convert.ToString(objReader["TAN_NO"]);
                PanNo = Convert.ToString(objReader["PAN_NO"]);
                CompanyName = Convert.ToString(objReader["COMPANY_NAME"]);
                BranchDiv = Convert.ToString(objReader["BRANCH_DIV"]);
                // Id columns are read as text and converted through cmnService.J_ReturnInt32Value
                // before being stored in long locals.
                DCategoryId = cmnService.J_ReturnInt32Value(Convert.ToString(objReader["D_CATEGORY_ID"]));

                MinistryId = cmnService.J_ReturnInt32Value(Convert.ToString(objReader["MINISTRY_ID"]));
                MinistryOther = Convert.ToString(objReader["MINISTRY_OTHER"]);
                Address1 = Convert.ToString(objReader["ADDRESS1"]);
                Address2 = Convert.ToString(objReader["ADDRESS2"]);
                Address3 = Convert.ToString(objReader["ADDRESS3"]);
                Address4 = Convert.ToString(objReader["ADDRESS4"]);
                Address5 = Convert.ToString(objReader["ADDRESS5"]);
                StateId = cmnService.J_ReturnInt32Value(Convert.ToString(objReader["STATE_ID"]));

                PinCode = Convert.ToString(objReader["PIN_CODE"]);
                Std = Convert.ToString(objReader["STD"]);
                Phone = Convert.ToString(objReader["PHONE"]);
                Email = Convert.ToString(objReader["EMAIL"]);
                PersonName = Convert.ToString(objReader["PERSON_NAME"]);
                Designation = Convert.ToString(objReader["DESIGNATION"]);
                FatherName = Convert.ToString(objReader["FATHER_NAME"]);
                PAddress1 = Convert.ToString(objReader["P_ADDRESS1"]);
                PAddress2 = Convert.ToString(objReader["P_ADDRESS2"]);
                PAddress3 = Convert.ToString(objReader["P_ADDRESS3"]);
                PAddress4 = Convert.ToString(objReader["P_ADDRESS4"]);
                PAddress5 = Convert.ToString(objReader["P_ADDRESS5"]);
                PStateId = cmnService.J_ReturnInt32Value(Convert.ToString(objReader["P_STATE_ID"]));

                PPinCode = Convert.ToString(objReader["P_PIN_CODE"]);
                PStd = Convert.ToString(objReader["P_STD"]);
                PPhone = Convert.ToString(objReader["P_PHONE"]);
                PEmail = Convert.ToString(objReader["P_EMAIL"]);
                PMobile = Convert.ToString(objReader["P_MOBILE"]);
                PAOCode = Convert.ToString(objReader["PAO_CODE"]);
                PAORegNo = Convert.ToString(objReader["PAO_REG_NO"]);
                DDOCode = Convert.ToString(objReader["DDO_CODE"]);
                DDORegNo = Convert.ToString(objReader["DDO_REG_NO"]);

                // D_STATE_ID comes from a left join column and can be null, in which case its text
                // form is an empty string before conversion.
                DStateId = cmnService.J_ReturnInt32Value(Convert.ToString(objReader["D_STATE_ID"]));
            }

            // The reader is closed before the INSERT is issued through the same dmlService.
            objReader.Close();
            objReader.Dispose();

            // The 39 columns and 39 values must stay in the same order; ids are written unquoted,
            // text values are wrapped in single quotes after cmnService.J_ReplaceQuote, and
            // GROUP_ID comes from TDSMAN.Classes.TDSMAN.T_pGroupId rather than from the company
            // row.
            strSQL=  "INSERT INTO TRN_COMPANY_INFO ("+
                    "BASIC_INFO_ID,"+
                    "COMPANY_ID,"+
                    "GROUP_ID,"+
                    "TAN_NO,"+
                    "PAN_NO,"+
                    "COMPANY_NAME,"+
                    "BRANCH_DIV,"+
                    "D_CATEGORY_ID,"+
                    "MINISTRY_ID,"+
                    "MINISTRY_OTHER,"+
                    "ADDRESS1,"+
                    "ADDRESS2,"+
                    "ADDRESS3,"+
                    "ADDRESS4,"+
                    "ADDRESS5,"+
                    "STATE_ID,"+
                    "PIN_CODE,"+
                    "STD,"+
                    "PHONE,"+
                    "EMAIL,"+
                    "PERSON_NAME,"+
                    "DESIGNATION,"+
                    "FATHER_NAME,"+
                    "P_ADDRESS1,"+
                    "P_ADDRESS2,"+
                    "P_ADDRESS3,"+
                    "P_ADDRESS4,"+
                    "P_ADDRESS5,"+
                    "P_STATE_ID,"+
                    "P_PIN_CODE,"+
                    "P_STD,"+
                    "P_PHONE,"+
                    "P_EMAIL,"+
                    "P_MOBILE,"+
                    "PAO_CODE,"+
                    "PAO_REG_NO,"+
                    "DDO_CODE,"+
                    "DDO_REG_NO,"+
                    "D_STATE_ID)"+
            "VALUES("+
                BasicInfoId +",             "+
                CompanyId +",             "+
                 TDSMAN.Classes.TDSMAN.T_pGroupId + ",            '" +
                cmnService.J_ReplaceQuote(TanNo) +"',            '" +
                cmnService.J_ReplaceQuote(PanNo) +"',            '" +
                cmnService.J_ReplaceQuote(CompanyName) +"',            '" +
                cmnService.J_ReplaceQuote(BranchDiv) +"',             " +
                DCategoryId +",             "+
                MinistryId +",            '" +
                cmnService.J_ReplaceQuote(MinistryOther) +"',            '" +
                cmnService.J_ReplaceQuote(Address1) +"',            '" +
                cmnService.J_ReplaceQuote(Address2) +"',            '" +
                cmnService.J_ReplaceQuote(Address3) +"',            '" +
                cmnService.J_ReplaceQuote(Address4) +"',            '" +
                cmnService.J_ReplaceQuote(Address5) +"',             " +
                StateId +",            '" +
                cmnService.J_ReplaceQuote(PinCode) +"',            '" +
                cmnService.J_ReplaceQuote(Std) +"',            '" +
                cmnService.J_ReplaceQuote(Phone) +"',            '" +
                cmnService.J_ReplaceQuote(Email) +"',            '" +
                cmnService.J_ReplaceQuote(PersonName) +"',            '" +
                cmnService.J_ReplaceQuote(Designation) +"',            '" +
                cmnService.J_ReplaceQuote(FatherName) +"',            '" +
                cmnService.J_ReplaceQuote(PAddress1) +"',            '" +
                cmnService.J_ReplaceQuote(PAddress2) +"',            '" +
                cmnService.J_ReplaceQuote(PAddress3) +"',            '" +
                cmnService.J_ReplaceQuote(PAddress4) +"',            '" +
                cmnService.J_ReplaceQuote(PAddress5) +"',             " +
                PStateId +",            '" +
                cmnService.J_ReplaceQuote(PPinCode) +"',            '" +
                cmnService.J_ReplaceQuote(PStd) +"',            '" +
                cmnService.J_ReplaceQuote(PPhone) +"',            '" +
                cmnService.J_ReplaceQuote(PEmail) +"',            '" +
                cmnService.J_ReplaceQuote(PMobile) +"',            '" +
                cmnService.J_ReplaceQuote(PAOCode) +"',            '" +
                cmnService.J_ReplaceQuote(PAORegNo) +"',            '" +
                cmnService.J_ReplaceQuote(DDOCode) +"',            '" +
                cmnService.J_ReplaceQuote(DDORegNo) +"',             " +
                DStateId +")";

            // The method's result is exactly the boolean returned by J_ExecSql for the INSERT.
            if(!dmlService.J_ExecSql(strSQL))
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
