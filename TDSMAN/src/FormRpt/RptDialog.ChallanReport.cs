/*
 * Builds a challan report by filling a temporary table from the challan, basic-info, section,
 * company and assessment tables, then previews it in a Crystal report. The form's controls supply
 * the filter: company, assessment, checked forms and quarters, selected sections, challan type and
 * sort order. The flow is fixed: ensure the temporary table exists and is empty, insert the
 * filtered rows, delete duplicates inside the table, mark challans that repeat in the challan
 * table, preview, then empty the table again. It shares the form's strSQL, strQueryString and
 * rptcls fields and the dmlService, cmnService and rptService helpers with the rest of the dialog.
 */
using System;
using System.Windows.Forms;
using System.Data;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.VisualBasic.Compatibility.VB6;

namespace TDSMAN.FormRpt
{
    using TDSMAN.Classes;

    public partial class RptDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the whole report in one pass, opening and committing a separate transaction for
        /// each write step. Any exception is caught and its message is shown to the user, so
        /// nothing propagates to the caller.
        /// </summary>
        private void PrintChallanReport()
        {
            try
            {
                #region ' Create Temporary Table for Challan Details Report (tempChallanDetailsReport)

                // The first run creates the table with an identity key, which the duplicate
                // removal later relies on. Later runs reuse the existing table after emptying it.
                if (dmlService.J_IsDatabaseObjectExist(TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT) == false)
                {
                    dmlService.J_BeginTransaction();

                    // The column names here must match the INSERT list and the final preview
                    // SELECT. NOTE_SYMBOL is declared but never inserted, so it holds its default
                    // until the duplicate marking step sets it.
                    strSQL = "CREATE TABLE " + TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + "(                 " + cmnService.J_GetDataType("CHALLAN_DETAILS_REPORT_ID", J_Identity.YES) + ",                 " + cmnService.J_GetDataType("COMPANY_ID", J_ColumnType.Long, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("COMPANY_NAME", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("TAN_NO", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("FA_YEAR", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("CHALLAN_ID", J_ColumnType.Long, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("FORM_NO", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("QTR", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("DEPOSIT_DATE", J_ColumnType.DateTime, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("SECTION_ID", J_ColumnType.Long, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("SECTION_NO", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("SECTION_DESCRIPTION", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("BSR_CODE", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("CHALLAN_NO", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("TDS", J_ColumnType.Double, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("SURCHARGE", J_ColumnType.Double, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("EDUCATION_CESS", J_ColumnType.Double, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("OTHERS", J_ColumnType.Double, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("INTEREST", J_ColumnType.Double, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("TOT_TAX", J_ColumnType.Double, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("LATE_FEE", J_ColumnType.Double, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("REMARKS", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("NOTE_SYMBOL", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("INTEREST_ALLOCATED", J_ColumnType.Double, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("OTHERS_ALLOCATED", J_ColumnType.Double, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("CHALLAN_BALANCE", J_ColumnType.Double, J_DefaultValue.YES) + ")";

                    dmlService.J_ExecSql(strSQL);

                    dmlService.J_Commit();
                }
                else
                {
                    dmlService.J_BeginTransaction();

                    // Clears rows left behind in the table, for instance by a run that returned
                    // early, so only this run's rows are reported.
                    strSQL = "DELETE FROM " + TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT;
                    dmlService.J_ExecSql(strSQL);

                    dmlService.J_Commit();

                    dmlService.J_BeginTransaction();

                    // A table that already exists may lack the three columns added later in the
                    // CREATE list. Each missing column is added with a zero default and set to
                    // zero, so the INSERT below finds every column it names.
                    if (dmlService.J_IsDatabaseObjectExist(TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT, "INTEREST_ALLOCATED") == false)
                    {
                        strSQL = "ALTER TABLE " + TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + " ADD COLUMN INTEREST_ALLOCATED MONEY DEFAULT 0";
                        dmlService.J_ExecSql(strSQL);

                        strSQL = "UPDATE " + TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + " SET INTEREST_ALLOCATED = 0";
                        dmlService.J_ExecSql(strSQL);

                    }
                    if (dmlService.J_IsDatabaseObjectExist(TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT, "OTHERS_ALLOCATED") == false)
                    {
                        strSQL = "ALTER TABLE " + TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + " ADD COLUMN OTHERS_ALLOCATED MONEY DEFAULT 0";
                        dmlService.J_ExecSql(strSQL);
                        strSQL = "UPDATE " + TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + " SET OTHERS_ALLOCATED = 0";
                        dmlService.J_ExecSql(strSQL);

                    }
                    if (dmlService.J_IsDatabaseObjectExist(TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT, "CHALLAN_BALANCE") == false)
                    {
                        strSQL = "ALTER TABLE " + TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + " ADD COLUMN CHALLAN_BALANCE MONEY DEFAULT 0";
                        dmlService.J_ExecSql(strSQL);
                        strSQL = "UPDATE " + TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + " SET CHALLAN_BALANCE = 0";
                        dmlService.J_ExecSql(strSQL);
                    }
                    dmlService.J_Commit();
                }

                #endregion
                #region ' Generate Query String

                #region ' Generate Data for Form No

                string strFormNo = "";

                // Builds a quoted, comma-separated list for the SQL IN clause. With X and Y
                // checked, the loop yields "'X','Y',", and the trailing comma is trimmed to
                // "'X','Y'".
                foreach (int intIndex in clbListBox1.CheckedIndices)
                {
                    strFormNo = strFormNo + "'" + clbListBox1.Items[intIndex] + "',";
                }
                if (cmnService.J_Right(strFormNo, 1) == ",")
                {
                    strFormNo = cmnService.J_Mid(strFormNo, 0, strFormNo.Length - 1);
                }

                #endregion
                #region ' Generate Data for Quarter

                string strQtr = "";

                // Same construction as the form list, using the checked quarters. The quotes are
                // stripped again later for the report caption.
                foreach (int intIndex in clbListBox2.CheckedIndices)
                {
                    strQtr = strQtr + "'" + clbListBox2.Items[intIndex] + "',";
                }
                if (cmnService.J_Right(strQtr, 1) == ",")
                {
                    strQtr = cmnService.J_Mid(strQtr, 0, strQtr.Length - 1);
                }

                #endregion
                #region ' SQL Format for Challan No.

                // Each row pairs a condition with a value, and J_SQLDBFormat turns the array into
                // the CHALLAN_NO column expression. Book-entry challans show their transfer
                // voucher number and bank challans show their challan number. The same array is
                // reused in the duplicate-detection query, so both compare the same derived
                // number.
                String[,] CHALLAN_NO = new String[,] {{"TRN_CHALLAN.BOOK_ENTRY = 1", 
									"F", 
									"TRN_CHALLAN.TRANSFER_VOUCHER_NO", 
									"F"}, 
									{"TRN_CHALLAN.BOOK_ENTRY = 0", 
									"F", 
									"TRN_CHALLAN.CHALLAN_NO", 
									"F" }};

                #endregion
                #region ' SQL Format for Remarks

                // Rows map book entries to "BE" and zero-tax challans to "NIL". Unlike the column
                // expressions in the other arrays, the values here are literal text, and the
                // fourth entry of each row is "T". The call that uses this array also passes
                // J_ElsePart.YES.
                String[,] REMARKS = new String[,] {{"TRN_CHALLAN.BOOK_ENTRY = 1 ", 
										"F", 
										"BE", 
										"T"}, 
									{"TRN_CHALLAN.TOT_TAX    = 0 ", 
										"F", 
										"NIL", 
										"T"}, 
									{"TRN_CHALLAN.BOOK_ENTRY > 1 ", 
										"F", 
										"", 
										"T"}};

                #endregion
                #region ' SQL Format for Challan Balance

                // The two rows differ only in the late fee. When the challan number is empty the
                // late fee is kept in the balance; when the transfer voucher number is empty it is
                // subtracted. Example: TOT_TAX 1000, INTEREST_ALLOCATED 100, OTHERS_ALLOCATED 50,
                // LATE_FEE 20 gives 850 or 830, and the query then subtracts CTRL_TOT_TAX.
                String[,] CHALLAN_BALANCE = new String[,] {{"TRN_CHALLAN.CHALLAN_NO = ''", 
										"F", 
										"TRN_CHALLAN.TOT_TAX - TRN_CHALLAN.INTEREST_ALLOCATED - TRN_CHALLAN.OTHERS_ALLOCATED", 
										"F"}, 
									{"TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", 
										"F", 
										"TRN_CHALLAN.TOT_TAX - TRN_CHALLAN.INTEREST_ALLOCATED - TRN_CHALLAN.OTHERS_ALLOCATED- TRN_CHALLAN.LATE_FEE", 
										"F" }};

                #endregion

                // The order of the selected columns must match the INSERT column list exactly,
                // because the insert maps columns by position. The company and assessment ids come
                // from the item data of the first two combo boxes. Forms and quarters are limited
                // by the lists built above.
                strQueryString = "SELECT MST_COMPANY.COMPANY_ID          AS COMPANY_ID," + "                    MST_COMPANY.COMPANY_NAME        AS COMPANY_NAME," + "                    MST_COMPANY.TAN_NO              AS TAN_NO," + "                    MST_ASSESSMENT.FA_YEAR          AS FA_YEAR," + "                    TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID," + "                    TRN_BASIC_INFO.FORM_NO          AS FORM_NO," + "                    TRN_BASIC_INFO.QTR              AS QTR," + "                    TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE," + "                    MST_SECTION.SECTION_ID          AS SECTION_ID," + "                    MST_SECTION.SECTION_NO          AS SECTION_NO," + "                    MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION," + "                    TRN_CHALLAN.BSR_CODE            AS BSR_CODE," + "                  " + cmnService.J_SQLDBFormat(CHALLAN_NO, J_SQLColFormat.Case_End) + " AS CHALLAN_NO," + "                    TRN_CHALLAN.TDS                 AS TDS," + "                    TRN_CHALLAN.SURCHARGE           AS SURCHARGE," + "                    TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS," + "                    TRN_CHALLAN.OTHERS              AS OTHERS," + "                    TRN_CHALLAN.INTEREST            AS INTEREST," + "                    TRN_CHALLAN.TOT_TAX             AS TOT_TAX," + "                    TRN_CHALLAN.LATE_FEE            AS LATE_FEE," + "                  " + cmnService.J_SQLDBFormat(REMARKS, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS REMARKS," + "                    TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED," + "                    TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED," + "                     (" + cmnService.J_SQLDBFormat(CHALLAN_BALANCE, J_SQLColFormat.Case_End) + " - TRN_CHALLAN.CTRL_TOT_TAX) as CHALLAN_BALANCE" + "              FROM   ((((TRN_CHALLAN INNER JOIN TRN_BASIC_INFO" + "                     ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID)" + "                     LEFT JOIN MST_SECTION" + "                     ON MST_SECTION.SECTION_ID       = TRN_CHALLAN.SECTION_ID)" + "                     INNER JOIN MST_COMPANY" + "                     ON TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID)" + "                     INNER JOIN MST_ASSESSMENT" + "                     ON TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID)" + "              WHERE  TRN_BASIC_INFO.COMPANY_ID       = " + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "              AND    TRN_BASIC_INFO.ASST_ID          = " + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + "              AND    TRN_BASIC_INFO.QTR             IN (" + strQtr + ")" + "              AND    TRN_BASIC_INFO.FORM_NO         IN (" + strFormNo + ") ";

                // The section filter, taken from the ids selected in the description grid, is
                // added only when the assessment combo's item data is below 9. Otherwise every
                // section is included.
                if (Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) < 9)
                {
                    strQueryString = strQueryString + "AND    MST_SECTION.SECTION_ID       IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") ";
                }

                // Bank Challan keeps non-book entries with positive tax, Book Entry keeps book
                // entries, and NIL Challan keeps zero-tax rows. Any other combo text adds no
                // challan-type filter.
                if (cmbCombo3.Text == "Bank Challan")
                {
                    strQueryString = strQueryString + "AND TRN_CHALLAN.BOOK_ENTRY = 0 AND TRN_CHALLAN.TOT_TAX    > 0 ";
                }
                else if (cmbCombo3.Text == "Book Entry")
                {
                    strQueryString = strQueryString + "AND TRN_CHALLAN.BOOK_ENTRY = 1 ";
                }
                else if (cmbCombo3.Text == "NIL Challan")
                {
                    strQueryString = strQueryString + "AND TRN_CHALLAN.TOT_TAX = 0 ";
                }

                // The sort choice is part of the SELECT whose rows are inserted into the temporary
                // table. The preview query later reads that table with no ORDER BY of its own. If
                // no sort button is checked, no ORDER BY is appended.
                if (rbnSort1.Checked)
                {
                    strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.DEPOSIT_DATE, TRN_CHALLAN.CHALLAN_ID";
                }
                else if (rbnSort2.Checked)
                {
                    strQueryString = strQueryString + " ORDER BY TRN_BASIC_INFO.FORM_NO, TRN_CHALLAN.CHALLAN_ID";
                }
                else if (rbnSort3.Checked)
                {
                    strQueryString = strQueryString + " ORDER BY TRN_BASIC_INFO.QTR, TRN_CHALLAN.CHALLAN_ID";
                }
                else if (rbnSort4.Checked)
                {
                    strQueryString = strQueryString + " ORDER BY MST_SECTION.SECTION_NO, TRN_CHALLAN.CHALLAN_ID";
                }

                #endregion
                #region ' Pre-Processing for Duplicate Challans

                dmlService.J_BeginTransaction();

                // INSERT ... SELECT copies the filtered rows in a single statement, so the
                // identity column numbers them as they arrive.
                strSQL = "INSERT INTO " + TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + "( COMPANY_ID,  COMPANY_NAME,  TAN_NO,  FA_YEAR,  CHALLAN_ID,  FORM_NO,  QTR,  DEPOSIT_DATE,  SECTION_ID,  SECTION_NO,  SECTION_DESCRIPTION,  BSR_CODE,  CHALLAN_NO,  TDS,  SURCHARGE,  EDUCATION_CESS,  OTHERS,  INTEREST,  TOT_TAX,  LATE_FEE,  REMARKS,  INTEREST_ALLOCATED,  OTHERS_ALLOCATED,  CHALLAN_BALANCE ) ";
                strSQL = strSQL + strQueryString;
                // If the insert fails, the method returns at once, so no commit, preview or
                // clearing of the table happens on this path.
                if (!dmlService.J_ExecSql(strSQL))
                {
                    return;
                }
                dmlService.J_Commit();

                dmlService.J_BeginTransaction();

                // Keeps one row per group of equal CHALLAN_NO, BSR_CODE, DEPOSIT_DATE, TOT_TAX and
                // FORM_NO, namely the one with the lowest identity. Example: rows 5, 7 and 9 in
                // one group leave only row 5.
                strSQL = "DELETE FROM " + TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + @"
                          WHERE CHALLAN_DETAILS_REPORT_ID NOT IN
                                                               (SELECT   MIN(CHALLAN_DETAILS_REPORT_ID) 
                                                                FROM  " + TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + @"  
                                                                GROUP BY CHALLAN_NO, 
                                                                         BSR_CODE,
                                                                         DEPOSIT_DATE,  
                                                                         TOT_TAX, FORM_NO)";
                if (!dmlService.J_ExecSql(strSQL))
                {
                    return;
                }
                dmlService.J_Commit();

                // Finds the temporary rows whose derived challan number, BSR code, deposit date
                // and total tax occur more than once in the full challan table. That grouping has
                // no company, assessment or form filter, and FORM_NO is not part of the key. A
                // challan can therefore be flagged here even after the previous step left a single
                // row for it.
                strSQL = " SELECT " + TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + ".CHALLAN_ID " +
                        " FROM " + TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT +
                        @"
                            INNER JOIN 
                            (SELECT " + cmnService.J_SQLDBFormat(CHALLAN_NO, J_SQLColFormat.Case_End) + @" AS CHALLAN_NO,
                            BSR_CODE,
                            DEPOSIT_DATE,
                            TOT_TAX
                            FROM TRN_CHALLAN
                            GROUP BY " + cmnService.J_SQLDBFormat(CHALLAN_NO, J_SQLColFormat.Case_End) + @",
                            BSR_CODE,
                            DEPOSIT_DATE,
                            TOT_TAX
                            HAVING COUNT(*) > 1)AS CHALLAN
                            ON CHALLAN.CHALLAN_NO = " + TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + @".CHALLAN_NO
                            AND CHALLAN.BSR_CODE = " + TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + @".BSR_CODE
                            AND CHALLAN.DEPOSIT_DATE = " + TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + @".DEPOSIT_DATE
                            AND CHALLAN.TOT_TAX =  " + TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + ".TOT_TAX";

                System.Data.DataSet DataSetRS = new System.Data.DataSet();
                DataSetRS = dmlService.J_ExecSqlReturnDataSet(strSQL);

                // Each flagged CHALLAN_ID gets "***" in NOTE_SYMBOL through its own UPDATE and
                // transaction. An empty result leaves every row unmarked.
                for (int intTableIndex = 0; intTableIndex <= (DataSetRS.Tables[0].Rows.Count - 1); intTableIndex++)
                {
                    dmlService.J_BeginTransaction();

                    strSQL = " UPDATE " + TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + @"
                                  SET    NOTE_SYMBOL = '***'
                                  WHERE  CHALLAN_ID = " + Convert.ToInt32(DataSetRS.Tables[0].Rows[intTableIndex]["CHALLAN_ID"].ToString());

                    dmlService.J_ExecSql(strSQL);

                    dmlService.J_Commit();
                }

                DataSetRS.Dispose();

                #endregion
                #region ' Preview the Report

                // The report reads the prepared rows, including NOTE_SYMBOL, straight from the
                // temporary table rather than re-running the filtered join.
                strQueryString = @"SELECT COMPANY_ID,          
                                          COMPANY_NAME,      
                                          TAN_NO,              
                                          FA_YEAR,          
                                          CHALLAN_ID,        
                                          FORM_NO,         
                                          QTR,              
                                          DEPOSIT_DATE,        
                                          SECTION_ID,          
                                          SECTION_NO,         
                                          SECTION_DESCRIPTION, 
                                          BSR_CODE,           
                                          CHALLAN_NO,
                                          TDS,
                                          SURCHARGE,
                                          EDUCATION_CESS,
                                          OTHERS,
                                          INTEREST,
                                          TOT_TAX,
                                          LATE_FEE,
                                          REMARKS,
                                          NOTE_SYMBOL,
                                          INTEREST_ALLOCATED,
                                          OTHERS_ALLOCATED,
                                          CHALLAN_BALANCE
                                   FROM " + TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT;

                // The report instance is stored in the shared rptcls field, which the preview call
                // receives by reference.
                Reports.Transaction.crChallanReport objReport = new Reports.Transaction.crChallanReport();
                rptcls = objReport;

                // Strips the quotes from the IN list for display, so "'X','Y'" becomes "FORMS :
                // X,Y". The text objects are looked up by name in report section index 2.
                strFormNo = strFormNo.Replace("'", "");
                TextObject objTextObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormSelected"];
                objTextObject.Text = "FORMS : " + strFormNo;

                strQtr = strQtr.Replace("'", "");
                objTextObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtQtrSelected"];
                objTextObject.Text = "QUARTERS : " + strQtr;

                // Each pair names a report text object and the text to put in it. Here that is
                // only the report title.
                string[,] arrHeaderControl = new string[,] { { "txtReportTitle", "Challan Report" } };

                // The preview runs before the table is cleared, so the report must get its data
                // from strQueryString during this call.
                rptService.J_PreviewReport(ref rptcls, this, strQueryString, arrHeaderControl);

                #endregion

                dmlService.J_BeginTransaction();

                // Empties the temporary table once the preview call returns, leaving it ready for
                // the next run.
                strSQL = "DELETE FROM " + TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT;
                dmlService.J_ExecSql(strSQL);

                dmlService.J_Commit();
            }
            catch (Exception ex)
            {
                // Errors from any step, including the table setup and the report objects, end up
                // here and are shown only as a message.
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
