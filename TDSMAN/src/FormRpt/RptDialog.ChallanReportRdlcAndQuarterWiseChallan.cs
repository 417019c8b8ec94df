/*
 * Builds two challan reports for this dialog from the chosen company, tax year, forms, quarters
 * and filters. The RDLC path stages rows in a temporary report table: it creates or empties that
 * table, fills it with one INSERT ... SELECT over the challan, basic-info, section, company and
 * assessment tables, drops repeated challans, flags challans that occur more than once, previews
 * the table through J_PreviewReportRDLC and then empties it again. The quarter-wise path builds
 * one query for a single form and quarter and passes it, with a Crystal report object, to
 * rptService. Both paths share the form-level strQueryString, strSQL and rptcls fields, and both
 * show any exception to the user through J_UserMessage.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.VisualBasic.Compatibility.VB6;
using TDSMAN.Classes;
using TDSMAN.Reports.Transaction;
using static System.Net.Mime.MediaTypeNames;
using Application = System.Windows.Forms.Application;
using TextBox = System.Windows.Forms.TextBox;


namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Fills the temporary challan table for every checked form and quarter, then previews
        /// crChallanReport.rdlc from it. The order matters: the table must exist with all columns,
        /// be filled, be de-duplicated and be flagged before the preview query reads it. It is
        /// emptied again at the end.
        /// </summary>
        private void PrintChallanReport_RDLC()
        {
            // Any exception in the steps below, including a failed DDL or bad combo data, is
            // caught at the end and only shown to the user. Rows already committed by earlier
            // steps stay in the temporary table.
            try
            {
                /****************************************************
                ' CREATE REPORT DATA FILE IF NOT EXISTING OTHERWISE
                ' DELTE EXISTING RECORDS
                /*****************************************************/

                if (!dmlService.J_IsDatabaseObjectExist(TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT))
                {
                    // A first run creates the table with an identity key. The later de-duplication
                    // step relies on that key to tell identical rows apart and to keep the one
                    // inserted first.
                    dmlService.J_BeginTransaction();
                    strSQL = "CREATE TABLE " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + @"(
                                " + cmnService.J_GetDataType("CHALLAN_DETAILS_REPORT_ID", J_Identity.YES) + @",
                                " + cmnService.J_GetDataType("COMPANY_ID", J_ColumnType.Long, J_DefaultValue.YES) + @",
                                " + cmnService.J_GetDataType("COMPANY_NAME", J_ColumnType.String, 255, J_DefaultValue.YES) + @",
                                " + cmnService.J_GetDataType("TAN_NO", J_ColumnType.String, 255, J_DefaultValue.YES) + @",
                                " + cmnService.J_GetDataType("FA_YEAR", J_ColumnType.String, 255, J_DefaultValue.YES) + @",
                                " + cmnService.J_GetDataType("CHALLAN_ID", J_ColumnType.Long, J_DefaultValue.YES) + @",
                                " + cmnService.J_GetDataType("FORM_NO", J_ColumnType.String, 255, J_DefaultValue.YES) + @",
                                " + cmnService.J_GetDataType("QTR", J_ColumnType.String, 255, J_DefaultValue.YES) + @",
                                " + cmnService.J_GetDataType("DEPOSIT_DATE", J_ColumnType.DateTime, J_DefaultValue.YES) + @",
                                " + cmnService.J_GetDataType("SECTION_ID", J_ColumnType.Long, J_DefaultValue.YES) + @",
                                " + cmnService.J_GetDataType("SECTION_NO", J_ColumnType.String, 255, J_DefaultValue.YES) + @",
                                " + cmnService.J_GetDataType("SECTION_DESCRIPTION", J_ColumnType.String, 255, J_DefaultValue.YES) + @",
                                " + cmnService.J_GetDataType("BSR_CODE", J_ColumnType.String, 255, J_DefaultValue.YES) + @",
                                " + cmnService.J_GetDataType("CHALLAN_NO", J_ColumnType.String, 255, J_DefaultValue.YES) + @",
                                " + cmnService.J_GetDataType("TDS", J_ColumnType.Double, J_DefaultValue.YES) + @",
                                " + cmnService.J_GetDataType("SURCHARGE", J_ColumnType.Double, J_DefaultValue.YES) + @",
                                " + cmnService.J_GetDataType("EDUCATION_CESS", J_ColumnType.Double, J_DefaultValue.YES) + @",
                                " + cmnService.J_GetDataType("OTHERS", J_ColumnType.Double, J_DefaultValue.YES) + @",
                                " + cmnService.J_GetDataType("INTEREST", J_ColumnType.Double, J_DefaultValue.YES) + @",
                                " + cmnService.J_GetDataType("TOT_TAX", J_ColumnType.Double, J_DefaultValue.YES) + @",
                                " + cmnService.J_GetDataType("LATE_FEE", J_ColumnType.Double, J_DefaultValue.YES) + @",
                                " + cmnService.J_GetDataType("REMARKS", J_ColumnType.String, 255, J_DefaultValue.YES) + @",
                                " + cmnService.J_GetDataType("NOTE_SYMBOL", J_ColumnType.String, 255, J_DefaultValue.YES) + @",
                                " + cmnService.J_GetDataType("INTEREST_ALLOCATED", J_ColumnType.Double, J_DefaultValue.YES) + @",
                                " + cmnService.J_GetDataType("OTHERS_ALLOCATED", J_ColumnType.Double, J_DefaultValue.YES) + @",
                                " + cmnService.J_GetDataType("CHALLAN_BALANCE", J_ColumnType.Double, J_DefaultValue.YES) + ")";
                    // The CREATE runs in its own transaction, so the table exists before the
                    // INSERT further down is attempted.
                    dmlService.J_ExecSql(strSQL);
                    dmlService.J_Commit();
                }
                else
                {
                    // The table already exists, so it is emptied first. Rows from an earlier run
                    // would otherwise mix into this report and into the duplicate grouping.
                    dmlService.J_BeginTransaction();
                    strSQL = "DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT;
                    dmlService.J_ExecSql(strSQL);
                    dmlService.J_Commit();
                    // Tables created before INTEREST_ALLOCATED, OTHERS_ALLOCATED and
                    // CHALLAN_BALANCE were added to the schema lack those columns. Each missing
                    // column is added here, because the INSERT below names all three.
                    dmlService.J_BeginTransaction();
                    if (!dmlService.J_IsDatabaseObjectExist(TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT, "INTEREST_ALLOCATED"))
                    {
                        // Each added column is set to 0 right after it is created. The table was
                        // emptied just before, so this UPDATE normally touches no rows.
                        strSQL = "ALTER TABLE " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + " ADD COLUMN INTEREST_ALLOCATED MONEY DEFAULT 0";
                        dmlService.J_ExecSql(strSQL);
                        strSQL = "UPDATE " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + " SET INTEREST_ALLOCATED = 0";
                        dmlService.J_ExecSql(strSQL);
                    }
                    if (!dmlService.J_IsDatabaseObjectExist(TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT, "OTHERS_ALLOCATED"))
                    {
                        strSQL = "ALTER TABLE " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + " ADD COLUMN OTHERS_ALLOCATED MONEY DEFAULT 0";
                        dmlService.J_ExecSql(strSQL);
                        strSQL = "UPDATE " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + " SET OTHERS_ALLOCATED = 0";
                        dmlService.J_ExecSql(strSQL);
                    }
                    if (!dmlService.J_IsDatabaseObjectExist(TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT, "CHALLAN_BALANCE"))
                    {
                        strSQL = "ALTER TABLE " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + " ADD COLUMN CHALLAN_BALANCE MONEY DEFAULT 0";
                        dmlService.J_ExecSql(strSQL);
                        strSQL = "UPDATE " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + " SET CHALLAN_BALANCE = 0";
                        dmlService.J_ExecSql(strSQL);
                    }
                    // One commit covers all three column checks, so they succeed or fail together.
                    dmlService.J_Commit();
                }

                // Builds a quoted, comma-separated list for the FORM_NO IN (...) clause from the
                // checked form items.
                string strFormNo = "";

                foreach (var index in clbListBox1.CheckedIndices)
                {
                    // Only the text between the first "(" and the first ")" of each item is used.
                    // For example, an item "X (24Q)" yields 24Q. Items without a well-formed pair
                    // are skipped.
                    var itemText = clbListBox1.Items[(int)index].ToString();
                    int startIndex = itemText.IndexOf("(");
                    int endIndex = itemText.IndexOf(")");

                    if (startIndex >= 0 && endIndex > startIndex)
                    {
                        string formNo = itemText.Substring(startIndex + 1, endIndex - startIndex - 1);
                        // Single quotes are doubled before the value is wrapped in quotes, so a
                        // stray quote cannot end the SQL literal. For example, 24Q becomes '24Q',.
                        strFormNo = strFormNo + "'" + formNo.Replace("'", "''") + "'" + ",";
                    }
                }

                // Removes the trailing comma left by the loop. For example, '24Q','26Q', becomes
                // '24Q','26Q'. An empty list stays empty.
                if (cmnService.J_Right(strFormNo, 1) == ",")
                {
                    strFormNo = cmnService.J_Mid(strFormNo, 0, strFormNo.Length - 1);
                }

                // The quarter list is built the same way, but it uses each checked item's full
                // text, with quotes doubled.
                string strQtr = "";
                foreach (object g in clbListBox2.CheckedIndices)
                    strQtr = strQtr + "'" + clbListBox2.Items[int.Parse(g.ToString())].ToString().Replace("'", "''") + "'" + ",";
                if (cmnService.J_Right(strQtr, 1) == ",") strQtr = cmnService.J_Mid(strQtr, 0, strQtr.Length - 1);

                // The CHALLAN_NO column comes from these rows: for a book entry (BOOK_ENTRY = 1)
                // it takes TRANSFER_VOUCHER_NO, and for a bank challan (BOOK_ENTRY = 0) it takes
                // CHALLAN_NO.
                string[,] strIF = {
                                      {"TRN_CHALLAN.BOOK_ENTRY = 1", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"},
                                      {"TRN_CHALLAN.BOOK_ENTRY = 0", "F", "TRN_CHALLAN.CHALLAN_NO", "F"}
                                  };

                // The REMARKS rows label book entries BE and zero-tax challans NIL, and give an
                // empty text for BOOK_ENTRY above 1. They are formatted with J_ElsePart.YES below,
                // unlike the other two arrays.
                string[,] strIF1 = {
                                       {"TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "BE", "T"},
                                       {"TRN_CHALLAN.TOT_TAX    = 0 ", "F", "NIL", "T"},
                                       {"TRN_CHALLAN.BOOK_ENTRY > 1 ", "F", "", "T"}
                                   };

                // The CHALLAN_BALANCE rows subtract the allocated interest and others from
                // TOT_TAX, and also subtract LATE_FEE when TRANSFER_VOUCHER_NO is empty.
                // CTRL_TOT_TAX is subtracted from the result in the query. For example, TOT_TAX
                // 10000, interest 200, others 100, late fee 300 and CTRL_TOT_TAX 9000 give 400 for
                // a row whose voucher number is empty.
                string[,] strIF2 = {
                                       {"TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TOT_TAX - TRN_CHALLAN.INTEREST_ALLOCATED - TRN_CHALLAN.OTHERS_ALLOCATED", "F"},
                                       {"TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.TOT_TAX - TRN_CHALLAN.INTEREST_ALLOCATED - TRN_CHALLAN.OTHERS_ALLOCATED- TRN_CHALLAN.LATE_FEE", "F"}
                                   };

                //Checked strQtr for multiple selective quarters 
                strQueryString =

                "SELECT MST_COMPANY.COMPANY_ID          AS COMPANY_ID, " +
                "       MST_COMPANY.COMPANY_NAME        AS COMPANY_NAME, " +
                "       MST_COMPANY.TAN_NO              AS TAN_NO, " +
                "       MST_ASSESSMENT.FA_YEAR          AS FA_YEAR, " +
                "       TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, " +
                "       TRN_BASIC_INFO.FORM_NO          AS FORM_NO, " +
                "       TRN_BASIC_INFO.QTR              AS QTR, " +
                "       TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE, " +
                "       MST_SECTION.SECTION_ID          AS SECTION_ID, " +
                "       MST_SECTION.SECTION_NO          AS SECTION_NO, " +
                "       MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION, " +
                "       TRN_CHALLAN.BSR_CODE            AS BSR_CODE, " +
                "     " + cmnService.J_SQLDBFormat(strIF, J_SQLColFormat.Case_End) + " AS CHALLAN_NO, " +
                "       TRN_CHALLAN.TDS                 AS TDS, " +
                "       TRN_CHALLAN.SURCHARGE           AS SURCHARGE, " +
                "       TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS, " +
                "       TRN_CHALLAN.OTHERS              AS OTHERS, " +
                "       TRN_CHALLAN.INTEREST            AS INTEREST, " +
                "       TRN_CHALLAN.TOT_TAX             AS TOT_TAX, " +
                "       TRN_CHALLAN.LATE_FEE            AS LATE_FEE, " +
                "     " + cmnService.J_SQLDBFormat(strIF1, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS REMARKS, " +
                "       TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED, " +
                "       TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED, " +
                "        (" + cmnService.J_SQLDBFormat(strIF2, J_SQLColFormat.Case_End) + " - TRN_CHALLAN.CTRL_TOT_TAX) as CHALLAN_BALANCE " +
                 "FROM   ((((TRN_CHALLAN INNER JOIN TRN_BASIC_INFO " +
                "                    ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID) " +
                "                    LEFT JOIN MST_SECTION " +
                "                    ON MST_SECTION.SECTION_ID       = TRN_CHALLAN.SECTION_ID) " +
                "                    INNER JOIN MST_COMPANY " +
                "                    ON TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID) " +
                "                    INNER JOIN MST_ASSESSMENT " +
                "                    ON TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID) " +
                "WHERE  TRN_BASIC_INFO.COMPANY_ID       = " + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " " +
                "AND    TRN_BASIC_INFO.ASST_ID          = " + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " " +
                "AND    TRN_BASIC_INFO.QTR             IN (" + strQtr + ") " +
                "AND    TRN_BASIC_INFO.FORM_NO         IN (" + strFormNo + ") ";

                // Only when the selected assessment ID is below 9 is the query also limited to the
                // section IDs selected in grdvDescription. MST_SECTION is LEFT JOINed, so without
                // this filter, challans with no matching section still appear, with empty section
                // fields.
                if (Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) < 9) strQueryString = strQueryString + "AND    MST_SECTION.SECTION_ID       IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") ";
                // The challan-type combo narrows the rows: a bank challan must also have TOT_TAX
                // above 0, and a NIL challan is any row with TOT_TAX = 0. Any other combo text
                // adds no filter.
                if (cmbCombo3.Text == "Bank Challan") strQueryString = strQueryString + "AND TRN_CHALLAN.BOOK_ENTRY = 0 AND TRN_CHALLAN.TOT_TAX    > 0 ";
                else if (cmbCombo3.Text == "Book Entry") strQueryString = strQueryString + "AND TRN_CHALLAN.BOOK_ENTRY = 1 ";
                else if (cmbCombo3.Text == "NIL Challan") strQueryString = strQueryString + "AND TRN_CHALLAN.TOT_TAX = 0 ";
                // The sort choice fixes the order in which rows are inserted, and so which
                // identity IDs they get. If no sort button is checked, no ORDER BY is added.
                if (rbnSort1.Checked) strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.DEPOSIT_DATE, TRN_CHALLAN.CHALLAN_ID";
                else if (rbnSort2.Checked) strQueryString = strQueryString + " ORDER BY TRN_BASIC_INFO.FORM_NO, TRN_CHALLAN.CHALLAN_ID";
                else if (rbnSort3.Checked) strQueryString = strQueryString + " ORDER BY TRN_BASIC_INFO.QTR, TRN_CHALLAN.CHALLAN_ID";
                else if (rbnSort4.Checked) strQueryString = strQueryString + " ORDER BY MST_SECTION.SECTION_NO, TRN_CHALLAN.CHALLAN_ID";
                // The column list lines up by position with the SELECT list in strQueryString.
                // NOTE_SYMBOL is not filled here; it is set later for repeated challans.
                dmlService.J_BeginTransaction();
                strSQL = "INSERT INTO " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + "(" +
                         " COMPANY_ID, " +
                         " COMPANY_NAME, " +
                         " TAN_NO, " +
                         " FA_YEAR, " +
                         " CHALLAN_ID, " +
                         " FORM_NO, " +
                         " QTR, " +
                         " DEPOSIT_DATE, " +
                         " SECTION_ID, " +
                         " SECTION_NO, " +
                         " SECTION_DESCRIPTION, " +
                         " BSR_CODE, " +
                         " CHALLAN_NO, " +
                         " TDS, " +
                         " SURCHARGE, " +
                         " EDUCATION_CESS, " +
                         " OTHERS, " +
                         " INTEREST, " +
                         " TOT_TAX, " +
                         " LATE_FEE, " +
                         " REMARKS, " +
                         " INTEREST_ALLOCATED, " +
                         " OTHERS_ALLOCATED, " +
                         " CHALLAN_BALANCE " +
                         ") ";

                // The report query is appended, so the whole set is copied into the temporary
                // table in one INSERT ... SELECT.
                strSQL = strSQL + strQueryString;
                // If the INSERT fails, the method stops without running the duplicate, flag and
                // preview steps.
                if (!dmlService.J_ExecSql(strSQL))
                {
                    return;
                }

                dmlService.J_Commit();
                // Keeps one row per group of CHALLAN_NO, BSR_CODE, DEPOSIT_DATE, TOT_TAX and
                // FORM_NO: the row with the lowest identity ID. For example, the same challan
                // linked under one form in two quarters with IDs 5 and 9 keeps only ID 5.
                dmlService.J_BeginTransaction();
                strSQL = "DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + @"
                          WHERE CHALLAN_DETAILS_REPORT_ID NOT IN
                                                               (SELECT   MIN(CHALLAN_DETAILS_REPORT_ID) 
                                                                FROM  " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + @"  
                                                                GROUP BY CHALLAN_NO, 
                                                                         BSR_CODE,
                                                                         DEPOSIT_DATE,  
                                                                         TOT_TAX, FORM_NO)";
                // As with the INSERT, a failed delete ends the method before any report is shown.
                if (!dmlService.J_ExecSql(strSQL))
                {
                    return;
                }

                dmlService.J_Commit();

                //'ADD ASTERIXS (***) IN THE NOTE_SYMBOL COLUMN FOR CHALLANS
                //'THAT OCCUR MORE THAN ONCE.
                strSQL = " SELECT " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + ".CHALLAN_ID " +
                            "FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + @"
                            INNER JOIN 
                            (SELECT " + cmnService.J_SQLDBFormat(strIF, J_SQLColFormat.Case_End) + @" AS CHALLAN_NO,
                            BSR_CODE,
                            DEPOSIT_DATE,
                            TOT_TAX
                            FROM TRN_CHALLAN
                            GROUP BY " + cmnService.J_SQLDBFormat(strIF, J_SQLColFormat.Case_End) + @",
                            BSR_CODE,
                            DEPOSIT_DATE,
                            TOT_TAX
                            HAVING COUNT(*) > 1)AS CHALLAN
                            ON CHALLAN.CHALLAN_NO = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + @".CHALLAN_NO
                            AND CHALLAN.BSR_CODE = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + @".BSR_CODE
                            AND CHALLAN.DEPOSIT_DATE = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + @".DEPOSIT_DATE
                            AND CHALLAN.TOT_TAX =  " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + @".TOT_TAX";


                // The DataSet holds only the CHALLAN_ID of each matched staged row. It is disposed
                // after the flag loop.
                DataSet rst = new DataSet();
                rst = dmlService.J_ExecSqlReturnDataSet(strSQL);

                // Each match is flagged in its own transaction. The UPDATE matches on CHALLAN_ID,
                // so every staged row with that ID gets *** in NOTE_SYMBOL, and an ID listed twice
                // is simply written twice.
                for (int intI = 0; intI <= rst.Tables[0].Rows.Count - 1; intI++)
                {
                    dmlService.J_BeginTransaction();
                    strSQL = " UPDATE " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT + @"
                                  SET    NOTE_SYMBOL = '***'
                                  WHERE  CHALLAN_ID = " + Convert.ToInt32((rst.Tables[0].Rows[intI]["CHALLAN_ID"]).ToString());
                    dmlService.J_ExecSql(strSQL);
                    dmlService.J_Commit();
                }

                rst.Dispose();

                // The report reads the staged table, not the source tables, so it sees the
                // de-duplicated rows and the *** flags. No ORDER BY is given here.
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
                                   FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT;

                // Quotes are removed only for display in the header. For example, '24Q','26Q'
                // becomes 24Q,26Q.
                strFormNo = strFormNo.Replace("'", "");
                strQtr = strQtr.Replace("'", "");

                // The company combo text is split by position: its last 12 characters are dropped
                // for the name, and the first 10 of its last 11 characters are shown as TAN. For
                // example, a 30-character text gives an 18-character name.
                string[,] strReportHeader = {
                                                {"HeaderCompanyName", cmnService.J_Left(cmbCombo1.Text, cmbCombo1.Text.Length - 12)},
                                                {"HeaderTANFaYear", "TAN : " + cmnService.J_Left(cmnService.J_Right(cmbCombo1.Text, 11), 10) + " Tax Year : " + cmbCombo2.Text},
                                                {"HeaderReportCD", "Challan Report"},

                                                {"HeaderFromToDate", "FORMS : " + strFormNo},
                                                {"HeaderQtr", "QUARTERS : " + strQtr}
                                            };

                //Call procedure to preview ceport using passed argument
                J_PreviewReportRDLC("\\Reports\\crChallanReport.rdlc", "DataSet1", strQueryString, strReportHeader);

                // The staged rows are deleted once the preview call returns, so the next run
                // starts from an empty table even if the table is not emptied at the start.
                dmlService.J_BeginTransaction();

                strSQL = "DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT;
                dmlService.J_ExecSql(strSQL);

                dmlService.J_Commit();
            }
            catch (Exception exc)
            {
                // Errors are shown as a message and not rethrown, so the dialog stays open.
                cmnService.J_UserMessage(exc.Message);
            }
        }


        /// <summary>
        /// Previews the Crystal quarter-wise challan report for the single form in cmbCombo3 and
        /// the single quarter in cmbCombo4. It queries the source tables directly, with no
        /// temporary table.
        /// </summary>
        private void PrintQuarterWiseChallanReport()
        {
            try
            {
                // Here CHALLAN_NO is picked from the empty-number side: TRANSFER_VOUCHER_NO when
                // CHALLAN_NO is empty, and CHALLAN_NO when TRANSFER_VOUCHER_NO is empty. It does
                // not use BOOK_ENTRY as the RDLC report does.
                string[,] strIF =
                {
                    {"TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"},
                    {"TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F"}
                };

                // Same REMARKS labels as the RDLC report, but formatted without J_ElsePart.
                string[,] strIF1 =
                {
                    {"TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "BE", "T"},
                    {"TRN_CHALLAN.TOT_TAX    = 0 ", "F", "NIL", "T"},
                    {"TRN_CHALLAN.BOOK_ENTRY > 1 ", "F", "", "T"}
                };

                // The tables are joined in the WHERE clause, so a challan without a matching
                // MST_SECTION row is left out, unlike the LEFT JOIN in the RDLC report. The form
                // and quarter are matched by equality to the combo text, with quotes doubled.
                strQueryString =

                                "SELECT MST_COMPANY.COMPANY_ID          AS COMPANY_ID, " +
                                "       MST_COMPANY.COMPANY_NAME        AS COMPANY_NAME, " +
                                "       MST_COMPANY.TAN_NO              AS TAN_NO, " +
                                "       MST_ASSESSMENT.FA_YEAR          AS FA_YEAR, " +
                                "       TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, " +
                                "       TRN_BASIC_INFO.FORM_NO          AS FORM_NO, " +
                                "       TRN_BASIC_INFO.QTR              AS QTR, " +
                                "       TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE, " +
                                "       MST_SECTION.SECTION_ID          AS SECTION_ID, " +
                                "       MST_SECTION.SECTION_NO          AS SECTION_NO, " +
                                "       MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION, " +
                                "       TRN_CHALLAN.BSR_CODE            AS BSR_CODE, " +
                                "     " + cmnService.J_SQLDBFormat(strIF, J_SQLColFormat.Case_End) + " AS CHALLAN_NO, " +
                                "       TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO, " +
                                "       TRN_CHALLAN.TDS                 AS TDS, " +
                                "       TRN_CHALLAN.SURCHARGE           AS SURCHARGE, " +
                                "       TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS, " +
                                "       TRN_CHALLAN.OTHERS              AS OTHERS, " +
                                "       TRN_CHALLAN.INTEREST            AS INTEREST, " +
                                "       TRN_CHALLAN.TOT_TAX             AS TOT_TAX, " +
                                "     " + cmnService.J_SQLDBFormat(strIF1, J_SQLColFormat.Case_End) + " AS REMARKS, " +
                                "       TRN_CHALLAN.SL_NO               AS SL_NO " +
                                "FROM   MST_SECTION, " +
                                "       TRN_CHALLAN, " +
                                "       TRN_BASIC_INFO, " +
                                "       MST_COMPANY, " +
                                "       MST_ASSESSMENT" +
                                "        " +
                                "WHERE  MST_SECTION.SECTION_ID       = TRN_CHALLAN.SECTION_ID" +
                                "        " +
                                "AND    TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID " +
                                "AND    TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID " +
                                "AND    TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID " +
                                "AND    TRN_BASIC_INFO.COMPANY_ID    = " + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " " +
                                "AND    TRN_BASIC_INFO.ASST_ID       = " + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " " +
                                "AND    TRN_BASIC_INFO.FORM_NO       ='" + cmbCombo3.Text.Replace("'", "''") + "' " +
                                "AND    TRN_BASIC_INFO.QTR           ='" + cmbCombo4.Text.Replace("'", "''") + "' ";


                // Sort 2 and 3 mean section and challan ID here, not form and quarter as in the
                // RDLC report. No ORDER BY is added when no button is checked.
                if (rbnSort1.Checked) strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.DEPOSIT_DATE, TRN_CHALLAN.CHALLAN_ID";
                else if (rbnSort2.Checked) strQueryString = strQueryString + " ORDER BY MST_SECTION.SECTION_NO, TRN_CHALLAN.CHALLAN_ID";
                else if (rbnSort3.Checked) strQueryString = strQueryString + " ORDER BY TRN_CHALLAN.CHALLAN_ID";

                // The new report object is stored in the shared rptcls field, which rptService
                // receives by reference.
                crQuarterWiseChallanReport rptobj = new crQuarterWiseChallanReport();

                rptcls = rptobj;

                //Generate the report header
                TextObject textObjects = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
                // The date range is worked out by TdsMan from the quarter text and the tax-year
                // text. It is written straight into the txtFromToDate object in section index 2 of
                // the report definition, so the report layout must contain that object there.
                textObjects.Text = "From : "
                                    + TdsMan.T_ReturnQuarterStartDate(cmbCombo4.Text, cmbCombo2.Text) + " To : " + TdsMan.T_ReturnQuarterEndDate(cmbCombo4.Text, cmbCombo2.Text);

                // Only the title is passed as a named header value, and it is built from the form
                // combo text.
                string[,] strReportHeader =
                {
                    {"txtReportTitle", "Form No. " + cmbCombo3.Text + " - Challan Details"}
                };

                //Call procedure to preview ceport using passed argument
                rptService.J_PreviewReport(ref rptcls, this, strQueryString, strReportHeader);
            }
            catch (Exception exc)
            {
                // Errors, including a missing report object or a bad combo value, are shown to the
                // user and not rethrown.
                cmnService.J_UserMessage(exc.Message);
            }
        }
    }
}
