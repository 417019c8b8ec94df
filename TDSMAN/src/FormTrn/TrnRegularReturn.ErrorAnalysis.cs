/*
 * Handles part of the regular-return form: a link that replaces this form with the 26-27 return
 * form, the close button of the error-analysis view, conversion of HTML error tables into rows of
 * a temporary database table, and a CSV export of a query result. ConvertHTMLTablesToDataTable
 * matches tables, rows and cells with regular expressions, builds a DataTable, then reads its rows
 * seven cells at a time and inserts each group through dmlService, building the SQL in the class
 * field strSQL. ExportToCSV runs a query through dmlService and writes the result as
 * comma-separated text through cmnService.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Text.RegularExpressions;

using TDSMAN.Classes;
using ZALVINOR.VB;
using TDSMAN.FormGen;
using CrystalDecisions.CrystalReports.Engine;

namespace TDSMAN.FormTrn
{
    public partial class TrnRegularReturn : GenForm
    {
        /// <summary>
        /// Opens the 26-27 return form as a child of the main form, picking the caption from the
        /// current form type, then closes and disposes this form. If the caption matches none of
        /// the four form types, nothing opens, but this form still closes.
        /// </summary>
        private void LnkPost2526_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // An OrphanEntry of 1 passes 1 to the new form and adds "Deductee entry without
            // Challan" to its caption; any other value passes 0 and uses the plain form caption.
            if (OrphanEntry == 1)
            {
                if (TDSMAN.Classes.TDSMAN.T_pTabFormCaption == "24Q")
                    cmnService.J_ShowChildForm(new TrnRegularReturn_26_27(1), TDSMAN.Classes.J_Var.frmMain, "Form 138 (24Q) - Deductee entry without Challan");
                else if (TDSMAN.Classes.TDSMAN.T_pTabFormCaption == "26Q")
                    cmnService.J_ShowChildForm(new TrnRegularReturn_26_27(1), TDSMAN.Classes.J_Var.frmMain, "Form 140 (26Q) - Deductee entry without Challan");
                else if (TDSMAN.Classes.TDSMAN.T_pTabFormCaption == "27Q")
                {
                    cmnService.J_ShowChildForm(new TrnRegularReturn_26_27(1), TDSMAN.Classes.J_Var.frmMain, "Form 144 (27Q) - Deductee entry without Challan");
                }
                else if (TDSMAN.Classes.TDSMAN.T_pTabFormCaption == "27EQ")
                    cmnService.J_ShowChildForm(new TrnRegularReturn_26_27(1), TDSMAN.Classes.J_Var.frmMain, "Form 143 (27EQ) - Deductee entry without Challan");
            }
            else
            {
                if (TDSMAN.Classes.TDSMAN.T_pTabFormCaption == "24Q")
                    cmnService.J_ShowChildForm(new TrnRegularReturn_26_27(0), TDSMAN.Classes.J_Var.frmMain, "Form 138 (24Q)");
                else if (TDSMAN.Classes.TDSMAN.T_pTabFormCaption == "26Q")
                    cmnService.J_ShowChildForm(new TrnRegularReturn_26_27(0), TDSMAN.Classes.J_Var.frmMain, "Form 140 (26Q)");
                else if (TDSMAN.Classes.TDSMAN.T_pTabFormCaption == "27Q")
                {
                    cmnService.J_ShowChildForm(new TrnRegularReturn_26_27(0), TDSMAN.Classes.J_Var.frmMain, "Form 144 (27Q)");
                }
                else if (TDSMAN.Classes.TDSMAN.T_pTabFormCaption == "27EQ")
                    cmnService.J_ShowChildForm(new TrnRegularReturn_26_27(0), TDSMAN.Classes.J_Var.frmMain, "Form 143 (27EQ)");
            }
            // Runs after the child form is shown, so the old form is released only once its
            // replacement is on screen.
            GC.Collect();
            this.Close();
            Dispose();
        }

        private void LnkPost2526_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // This is set again on every mouse move over the link, so the tooltip text stays the
            // same however often it fires.
            tlTipFinancialYear.SetToolTip(lnkPost2526, "Click here for Tax Year : 26-27 onwards.");
        }
        
        /// <summary>
        /// Only the DataTable built from the last matched table is kept: tbl is replaced on each
        /// pass of the table loop, and only that last table is inserted into TempTable.
        /// </summary>
        public void ConvertHTMLTablesToDataTable(string HTML, string TempTable)
        {            
            DataTable tbl = null;
            DataRow dr = null;
            DataColumn dc = null;

            string TableExpression = "<TABLE[^>]*>(.*?)</TABLE>";
            string HeaderExpression = "<TH[^>]*>(.*?)</TH>";
            string RowExpression = "<TR[^>]*>(.*?)</TR>";
            string ColumnExpression = "<TD[^>]*>(.*?)</TD>";

            bool HeadersExist = false;
            int iCurrentColumn = 0;
            int iCurrentRow = 0;

            // Get a match for all the tables in the HTML 
            MatchCollection Tables = Regex.Matches(HTML, TableExpression, RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.IgnoreCase);

            /// Loop through each table element
            foreach (Match Table in Tables)
            {
                // Both are reset for each table, so header detection and first-row skipping apply
                // to each table on its own.
                iCurrentRow = 0;
                HeadersExist = false;               

                tbl = new DataTable();

                // If there's a "th" element in the table,
                // we need to add those columns first
                if (Table.Value.Contains("<th"))
                {
                    HeadersExist = true;

                    // Get the headers from the HTML 
                    MatchCollection Headers = Regex.Matches(Table.Value, HeaderExpression, RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.IgnoreCase);

                    foreach (Match Header in Headers)
                    {
                        // Group 1 is the text between the tags, so a header cell "<th>Line
                        // No</th>" gives a column named "Line No".
                        tbl.Columns.Add(Header.Groups[1].ToString());
                    }
                }
                else
                {
                    // No headers, no problem. We'll just create the 
                    // columns as they come
                    for (int iCount = 0; iCount < Regex.Matches(Regex.Matches(Regex.Matches(Table.Value.ToString(), 
                        TableExpression, RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.IgnoreCase)[0].ToString(), 
                        RowExpression, RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.IgnoreCase)[0].ToString(), 
                        ColumnExpression, RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.IgnoreCase).Count; 
                        iCount++)
                    {
                        tbl.Columns.Add("Column " + iCount);
                    }
                }

                // Get each of rows in the table
                MatchCollection Rows = Regex.Matches(Table.Value, RowExpression, RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.IgnoreCase);

                foreach (Match Row in Rows)
                {
                    // if its the first row and headers exist then avoid duplicate entry 
                    if (!(iCurrentRow == 0 & HeadersExist == true))
                    {
                        // Get each of the columns within the row
                        MatchCollection Columns = Regex.Matches(Row.Value, ColumnExpression, RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.IgnoreCase);

                        dr = tbl.NewRow();
                        iCurrentColumn = 0;

                        foreach (Match Column in Columns)
                        {
                            // If the DataTable doesn't contain this column (if
                            // we didn't create the headers) then add it
                            if (iCurrentColumn >= tbl.Columns.Count)
                            {
                                // Adds a column when a row has more cells than the columns made so
                                // far, so longer rows still fit.
                                tbl.Columns.Add("Column " + iCurrentColumn);
                            }

                            // Set the value in the DataTable
                            dr[iCurrentColumn] = Column.Groups[1].ToString();

                            iCurrentColumn += 1;
                        }
                        // Add the DataRow to the DataTable                         
                        tbl.Rows.Add(dr);
                    }
                    // Move on to the next row
                    iCurrentRow += 1;
                }
            }
            // These seven strings hold the cells of one row in column order, and they are filled
            // before each insert.
            string x = "", y = "", z = "", t = "", u = "", w = "", v = "";
            int j = 0, k = 0;;
            foreach (DataRow r in tbl.Rows)
            {
                k = 0;
                foreach (var cell in r.ItemArray)
                {
                    // The first DataRow (j == 0) is the header row, skipped here, unless the
                    // header row was already dropped while parsing.
                    if (j != 0 || HeadersExist) {
                        if (k == 0) x = cell.ToString();
                        else if (k == 1) y = cell.ToString();
                        else if (k == 2) z = cell.ToString();
                        else if (k == 3) t = cell.ToString();
                        else if (k == 4) u = cell.ToString();
                        else if (k == 5) w = cell.ToString();
                        else if (k == 6) v = cell.ToString();
                        k++;
                    }
                    // After the seventh cell, k is 7 and the row is inserted. A row with fewer
                    // than seven cells is never inserted, because k is reset at the next row.
                    if (k > 6)
                    {
                        k = 0;

                        // All seven values are trimmed, upper-cased and passed through
                        // J_ReplaceQuote. The seventh cell is split: the first 10 characters go to
                        // ERROR_CODE, and the description is built from v.Length - 11, skipping
                        // one separating character. For a 30-character cell, that gives a
                        // 10-character code and a 19-character description.
                        strSQL = "INSERT INTO " + TempTable + @"(LINE_NO, 
                        RECORD_TYPE, 
                        STATEMENT_TYPE, 
                        FIELD_NAME, 
                        CHALLAN_DETAILS_RECORD_NUMBER, 
                        DEDUCTEE_SALARY_94P_DETAIL_NO, 
                        ERROR_CODE, 
                        ERROR_DESCRIPTION) VALUES
                 ('" + cmnService.J_ReplaceQuote(x.Trim().ToUpper()) + @"', 
                        '" + cmnService.J_ReplaceQuote(y.Trim().ToUpper()) + @"', 
                        '" + cmnService.J_ReplaceQuote(z.Trim().ToUpper()) + @"', 
                        '" + cmnService.J_ReplaceQuote(t.Trim().ToUpper()) + @"', 
                        '" + cmnService.J_ReplaceQuote(u.Trim().ToUpper()) + @"', 
                        '" + cmnService.J_ReplaceQuote(w.Trim().ToUpper()) + @"', 
                        '" + cmnService.J_ReplaceQuote(cmnService.J_Left(v.Trim().ToUpper(), 10)) + @"', 
                        '" + cmnService.J_ReplaceQuote(cmnService.J_Right(v.Trim().ToUpper(), v.Length-11).Trim()) + "')";

                        // Each row is committed in its own transaction, so rows inserted before a
                        // later failure stay in the table.
                        dmlService.J_BeginTransaction();

                        dmlService.J_ExecSql(strSQL);

                        dmlService.J_Commit();
                    }
                }
                // j counts the DataRows, so the skip test above can tell whether a row is the
                // first one.
                j++;
            }
        }

        private void btnCloseAnanlyseView_Click(System.Object sender, System.EventArgs e)
        {
            // Returns to the basic information tab and shows the entry and cancel buttons again.
            this.tbcCompany.SelectTab(this.tbpBasicInformation);
            this.btnChallanDeducteeEntry.Visible = true;
            this.BtnCancel.Visible = true;
        }

        private void btnPrintError_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Writes the query result as CSV: a header line of column names, then one line per row,
        /// with every value followed by a comma and every line ended by CRLF.
        /// </summary>
        protected void ExportToCSV(string strSQL, string CSVFile)
        {
            DataTable dt = dmlService.J_ExecSqlReturnDataTable(strSQL);

            StreamWriter wr = cmnService.J_ReturnStreamWriter(CSVFile);

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                sb.Append(dt.Columns[i].ColumnName + ',');
            }
            sb.Append("\r\n");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    // A value that contains a comma is wrapped in double quotes, so "A,B" is
                    // written as "A,B", and the comma inside it does not split the field.
                    if (dt.Rows[i][j].ToString().Contains(","))
                        sb.Append("\"" + dt.Rows[i][j].ToString() + "\"" + ",");
                    else sb.Append(dt.Rows[i][j].ToString() + ',');
                }
                sb.Append("\r\n");
            }
            // The whole text is built in memory first and then written in one call, and flushing
            // before closing pushes out any buffered output.
            cmnService.J_WriteLine(ref wr, sb.ToString());
            wr.Flush();
            wr.Close();

        }
    }
}
