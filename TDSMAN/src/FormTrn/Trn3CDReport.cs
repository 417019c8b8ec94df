/*
 * Handles the report button for Form 3CD. It checks the output choice, empties or creates two
 * temporary tables, and fills them from the consolidated or the regular return tables for every
 * selected row in the return grid. It then builds six SELECT statements over those tables. The
 * same six queries feed one of three outputs: worksheets in a new Excel workbook, RDLC report
 * previews, or six CSV files in a per-company folder. The temporary tables are the state shared
 * between the fill step and every query, so they are emptied and refilled before any query text is
 * used. The form fields strSQL, strExcelFilePath and strExcelFileName carry values from one step
 * to the next.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;

using TDSMAN.Classes;
using TDSMAN.FormRpt;
using TDSMAN.FormGen;

namespace TDSMAN.FormTrn
{
    public partial class Trn3CDReport : GenForm
    {
        #region BUTTON CLICK EVENTS
        /// <summary>
        /// Runs the whole flow on one click, in this order: validation and confirmation, temp table
        /// rebuild, the fill loop, query building, then the output chosen by the radio buttons
        /// (Excel, print or CSV). Returning at a prompt before the fill leaves the tables as they
        /// were. After the fill, the new rows stay in the tables until the next run deletes them.
        /// </summary>
        private void btnGoPrint_Click(object sender, EventArgs e)
        {
            // The six query strings start empty and are assigned only after the temp tables are
            // filled. Every output branch reads the same six strings, so changing one query
            // changes the Excel sheet, the printed report and the CSV file built from it.
            string strSQLProc_3CD_Summary = "";

            string strSQLProc_3CD_Detail = "";

            string strSQLProc_3CD_Reason = "";

            string strSQLProc_3CD_Return_Filing = "";

            string strSQLProc_3CD_Interest_Details = "";

            string strSQLProc_3CD_Interest_Summary = "";

            // All database work and every output step run inside this try. The catch at the end
            // only shows the exception message, so rows inserted before a failure are not rolled
            // back here.
            try
            {
                //~~~~~~~~~~~Validations~~~~~~~~~~~~//
                if (rbnExcel.Checked == true || rbnCSV.Checked == true)
                {
                    // For Excel and CSV, the folder typed in the text box is the base path. It is
                    // combined with a file or folder name below, so the field ends up holding the
                    // full target path.
                    strExcelFilePath = txtExcelPath.Text.Trim();

                    // An empty folder stops the run before the confirmation prompt and before any
                    // database change. The cursor is set back to default before returning.
                    if (string.IsNullOrEmpty(txtExcelPath.Text.Trim()))
                    {
                        cmnService.J_UserMessage("Please select specific folder for import");
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    // Takes ten characters starting at position Length - 11 of the company text.
                    // The print headers below label this same slice as the TAN. For a 30-character
                    // entry, the start position is 19.
                    string strTAN = cmnService.J_Mid(cmbCompany.Text.Trim(), cmbCompany.Text.Length - 11, 10);

                    if (rbnExcel.Checked == true)
                    {
                        // The Excel target is one workbook named TAN_year_3CD.XLSX in the chosen
                        // folder, where year is the financial year text.
                        strExcelFileName = strTAN + "_" + cmbFinancialYear.Text.Trim() + "_3CD.XLSX";                      
                        strExcelFilePath = Path.Combine(strExcelFilePath, strExcelFileName);
                    }
                    else if (rbnCSV.Checked == true)
                    {
                        // The CSV target has no extension. This base name is later used as a
                        // folder that receives the six CSV files.
                        strExcelFileName = strTAN + "_" + cmbFinancialYear.Text.Trim() + "_3CD";                        
                        strExcelFilePath = Path.Combine(strExcelFilePath, strExcelFileName);
                    }

                    // A file already at the target path is deleted only after the user answers
                    // Yes. No is the default button and aborts with nothing changed. For CSV this
                    // test looks for a file, not a folder, with that name.
                    if (File.Exists(strExcelFilePath) == true)
                    {
                        if (cmnService.J_UserMessage("File exists with same name. Do you want to replace?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No) return;
                        try
                        {
                            // If File.Delete throws, for example because another program holds the
                            // file open, the run ends with a message and the cursor is reset.
                            File.Delete(strExcelFilePath);
                        }
                        catch (Exception)
                        {
                            this.Cursor = Cursors.Default;
                            cmnService.J_UserMessage("Could not replace the file!!!\nThe file may be in use...");
                            return;
                        }
                    }
                }
                // This final confirmation appears for every output mode, print included. Answering
                // No returns before any table is touched.
                if (cmnService.J_UserMessage("Proceed??", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) return;
                //~~~~~~~~~~~Validations~~~~~~~~~~~~//

                this.Cursor = Cursors.WaitCursor;

                //~~~~~~~~~DELETING FORM 3CD Table ERROR FILE~~~~~~~//
                dmlService.J_BeginTransaction();
                // Empties the temp detail table instead of dropping it, so its structure survives
                // between runs. The delete is committed in its own transaction before the create
                // check below runs.
                if (dmlService.J_IsDatabaseObjectExist(Classes.TDSMAN.T_tblTEMP_FORM_3CD) == true)
                {
                    strSQL = "DELETE FROM " + Classes.TDSMAN.T_tblTEMP_FORM_3CD;
                    dmlService.J_ExecSql(strSQL);
                }
                dmlService.J_Commit();
                //~~~~~~~~~DELETING FORM 3CD Table ERROR FILE~~~~~~~//

                //~~~~~~~~~CREATING FORM 3CD Table IF NOT EXIST~~~~~~~//
                dmlService.J_BeginTransaction();
                // Creates the table only where it does not exist yet, with an identity key and
                // columns matching the INSERT lists in the loop below. J_GetDataType builds the
                // text of each column definition from its name, type, size and default flag.
                if (dmlService.J_IsDatabaseObjectExist(Classes.TDSMAN.T_tblTEMP_FORM_3CD) == false)
                {
                    strSQL = "CREATE TABLE " + Classes.TDSMAN.T_tblTEMP_FORM_3CD + " (                  " +
                             cmnService.J_GetDataType("FORM3CD_ID", Classes.J_Identity.YES) + ",                  " +
                             cmnService.J_GetDataType("DEDUCTEE_DETAIL_ID", Classes.J_ColumnType.Long, Classes.J_DefaultValue.YES) + ",                  " +
                             cmnService.J_GetDataType("FORM_NO", Classes.J_ColumnType.String, 20, Classes.J_DefaultValue.YES) + ",                  " +
                             cmnService.J_GetDataType("QTR", Classes.J_ColumnType.String, 4, Classes.J_DefaultValue.YES) + ",                  " +
                             cmnService.J_GetDataType("ENTRY_TYPE", Classes.J_ColumnType.String, 20, Classes.J_DefaultValue.YES) + ",                  " +
                             cmnService.J_GetDataType("SECTION_NO", Classes.J_ColumnType.String, 10, Classes.J_DefaultValue.YES) + ",                  " +
                             cmnService.J_GetDataType("SECTION_DESCRIPTION", Classes.J_ColumnType.String, 100, Classes.J_DefaultValue.YES) + ",                  " +
                             cmnService.J_GetDataType("DEDUCTEE_PAN", Classes.J_ColumnType.String, 10, Classes.J_DefaultValue.YES) + ",                  " +
                             cmnService.J_GetDataType("DEDUCTEE_NAME", Classes.J_ColumnType.String, 75, Classes.J_DefaultValue.YES) + ",                  " +
                             cmnService.J_GetDataType("PAYMENT_DATE", Classes.J_ColumnType.DateTime) + ",                  " +
                             cmnService.J_GetDataType("DEDUCTED_DATE", Classes.J_ColumnType.DateTime) + ",                  " +
                             cmnService.J_GetDataType("PAYMENT_AMOUNT", Classes.J_ColumnType.Double, Classes.J_DefaultValue.YES) + ",                  " +
                             cmnService.J_GetDataType("RATE", Classes.J_ColumnType.Double, Classes.J_DefaultValue.YES) + ",                  " +
                             cmnService.J_GetDataType("TAX_AMOUNT", Classes.J_ColumnType.Double, Classes.J_DefaultValue.YES) + ",                  " +
                             cmnService.J_GetDataType("TOTAL_AMOUNT", Classes.J_ColumnType.Double, Classes.J_DefaultValue.YES) + ",                  " +
                             cmnService.J_GetDataType("TAX_DEPOSITED_AMOUNT", Classes.J_ColumnType.Double, Classes.J_DefaultValue.YES) + ",                  " +
                             cmnService.J_GetDataType("REASON", Classes.J_ColumnType.String, 1, Classes.J_DefaultValue.YES) + ",                  " +
                             cmnService.J_GetDataType("DEPOSIT_DATE", Classes.J_ColumnType.DateTime) + ",                  " +
                             cmnService.J_GetDataType("RETURN_LAST_DATE", Classes.J_ColumnType.DateTime) + ",                  " +
                             cmnService.J_GetDataType("FILING_DATE", Classes.J_ColumnType.DateTime) + ")";
                    dmlService.J_ExecSql(strSQL);
                }
                // Committed separately so the table is in place before the inserts below, which
                // run without an explicit transaction of their own.
                dmlService.J_Commit();
                //~~~~~~~~~CREATING FORM 3CD Table IF NOT EXIST~~~~~~~//

                //~~~~~~~~~DELETING FORM 3CD INTEREST Table ERROR FILE~~~~~~~//
                dmlService.J_BeginTransaction();
                // The same empty-then-create sequence applies to the interest table, which
                // receives one row per challan that carries interest.
                if (dmlService.J_IsDatabaseObjectExist(Classes.TDSMAN.T_tblTEMP_FORM_3CD_INTEREST) == true)
                {
                    strSQL = "DELETE FROM " + Classes.TDSMAN.T_tblTEMP_FORM_3CD_INTEREST;
                    dmlService.J_ExecSql(strSQL);
                }
                dmlService.J_Commit();
                //~~~~~~~~~DELETING FORM 3CD INTEREST Table ERROR FILE~~~~~~~//

                //~~~~~~~~~CREATING FORM 3CD INTEREST Table IF NOT EXIST~~~~~~~//
                dmlService.J_BeginTransaction();
                // The column names here must match the interest INSERT lists in the loop: challan
                // id, form, quarter, entry type, deposit date and allocated interest.
                if (dmlService.J_IsDatabaseObjectExist(Classes.TDSMAN.T_tblTEMP_FORM_3CD_INTEREST) == false)
                {
                    strSQL = "CREATE TABLE " + Classes.TDSMAN.T_tblTEMP_FORM_3CD_INTEREST + " (                  " +
                             cmnService.J_GetDataType("FORM3CD_INTEREST_ID", Classes.J_Identity.YES) + ",                  " +
                             cmnService.J_GetDataType("CHALLAN_ID", Classes.J_ColumnType.Long, Classes.J_DefaultValue.YES) + ",                  " +
                             cmnService.J_GetDataType("FORM_NO", Classes.J_ColumnType.String, 20, Classes.J_DefaultValue.YES) + ",                  " +
                             cmnService.J_GetDataType("QTR", Classes.J_ColumnType.String, 4, Classes.J_DefaultValue.YES) + ",                  " +
                             cmnService.J_GetDataType("ENTRY_TYPE", Classes.J_ColumnType.String, 20, Classes.J_DefaultValue.YES) + ",                  " +
                             cmnService.J_GetDataType("DEPOSIT_DATE", Classes.J_ColumnType.DateTime) + ",                  " +
                             cmnService.J_GetDataType("INTEREST_ALLOCATED", Classes.J_ColumnType.Double, Classes.J_DefaultValue.YES) + ")";
                    dmlService.J_ExecSql(strSQL);
                }
                dmlService.J_Commit();
                //~~~~~~~~~CREATING FORM 3CD INTEREST Table IF NOT EXIST~~~~~~~//

                if (dmlService.J_IsDatabaseObjectExist(Classes.TDSMAN.T_tblTEMP_FORM_3CD, "RETURN_LAST_DATE") == false)
                {
                    strSQL = dmlService.ReturnALTERSyntaxSequelServer(Classes.TDSMAN.T_tblTEMP_FORM_3CD, "RETURN_LAST_DATE", "DATETIME", "", "NULL", "");
                    dmlService.J_ExecSql(strSQL);
                }

                if (dmlService.J_IsDatabaseObjectExist(Classes.TDSMAN.T_tblTEMP_FORM_3CD, "FILING_DATE") == false)
                {
                    strSQL = dmlService.ReturnALTERSyntaxSequelServer(Classes.TDSMAN.T_tblTEMP_FORM_3CD, "FILING_DATE", "DATETIME", "", "NULL", "");
                    dmlService.J_ExecSql(strSQL);
                }


                // Walks the return grid from row j through the last row. Column 6 picks the
                // source: C selects the consolidated tables and R the regular transaction tables.
                // Column 1 holds the form number and column 3 the quarter. Rows with any other
                // value in column 6 add nothing to either table.
                for (int k = j; k <= dgvReturnDetails.RowCount - 1; k++)
                {
                    // Convert.ToString turns a null cell into an empty string, so a blank column 6
                    // falls into neither branch instead of throwing.
                    if (Convert.ToString(dgvReturnDetails.Rows[k].Cells[6].Value).Trim() == "C")
                    {
                        #region CONSOLIDATION IS TRUE
                        // Copies every deductee row of the consolidated batches that match the
                        // selected assessment year, company, form and quarter, tagging each row
                        // CONSO. The inner joins drop deductee rows with no matching batch,
                        // challan or section. The left join to the reason master keeps rows that
                        // have no reason and leaves their REASON null. Form and quarter are quoted
                        // with single quotes doubled. Year and company come from the combo item
                        // data as integers.
                        strSQL = "INSERT INTO " + Classes.TDSMAN.T_tblTEMP_FORM_3CD + " (DEDUCTEE_DETAIL_ID, \r\n\t\t\t                            FORM_NO, \r\n\t\t\t                            QTR, \r\n\t\t\t                            ENTRY_TYPE,\r\n\t\t\t                            SECTION_NO, \r\n\t\t\t                            SECTION_DESCRIPTION, \r\n\t\t\t                            DEDUCTEE_PAN, \r\n\t\t\t                            DEDUCTEE_NAME,\r\n\t\t\t                            PAYMENT_DATE,\r\n\t\t\t                            DEDUCTED_DATE,\r\n\t\t\t                            PAYMENT_AMOUNT,\r\n\t\t\t                            RATE,\r\n\t\t\t                            TAX_AMOUNT,\r\n\t\t\t                            TOTAL_AMOUNT,\r\n\t\t\t                            TAX_DEPOSITED_AMOUNT,\r\n\t\t\t                            REASON,\r\n\t\t\t                            DEPOSIT_DATE,\r\n                                        RETURN_LAST_DATE,\r\n                                        FILING_DATE)\r\n                            SELECT COR_HDR_DEDUCTEE_DETAILS_3CD.HDR_DEDUCTEE_DETAIL_ID,\r\n\t                               COR_HDR_BATCH_3CD.FORM_NO,\r\n\t                               COR_HDR_BATCH_3CD.QTR,\r\n\t                               'CONSO' AS TYPE,\r\n                                   MST_SECTION.SECTION_NO,\r\n                                   MST_SECTION.SECTION_DESCRIPTION,\r\n\t                               COR_HDR_DEDUCTEE_DETAILS_3CD.DEDUCTEE_PAN,\r\n                                   COR_HDR_DEDUCTEE_DETAILS_3CD.DEDUCTEE_NAME,\r\n                                   COR_HDR_DEDUCTEE_DETAILS_3CD.PAYMENT_DATE,\r\n                                   COR_HDR_DEDUCTEE_DETAILS_3CD.DEDUCTED_DATE,\r\n                                   COR_HDR_DEDUCTEE_DETAILS_3CD.PAYMENT_AMOUNT,\r\n                                   COR_HDR_DEDUCTEE_DETAILS_3CD.RATE,\r\n                                   COR_HDR_DEDUCTEE_DETAILS_3CD.TAX_AMOUNT,\r\n                                   COR_HDR_DEDUCTEE_DETAILS_3CD.TOTAL_AMOUNT,\r\n                                   COR_HDR_DEDUCTEE_DETAILS_3CD.TAX_DEPOSITED_AMOUNT\r\n                                   ,MST_REASON.REASON\r\n                                   ,COR_HDR_CHALLAN_3CD.DEPOSIT_DATE\r\n\t                               ,COR_HDR_BATCH_3CD.RETURN_LAST_DATE\r\n\t                               ,COR_HDR_BATCH_3CD.DATE_OF_FILING\r\n                            FROM   ((((COR_HDR_DEDUCTEE_DETAILS_3CD\r\n                            INNER JOIN COR_HDR_BATCH_3CD\r\n                            ON     COR_HDR_DEDUCTEE_DETAILS_3CD.BATCH_HEADER_ID = COR_HDR_BATCH_3CD.BATCH_HEADER_ID)\r\n                            INNER JOIN COR_HDR_CHALLAN_3CD\r\n                            ON     COR_HDR_CHALLAN_3CD.HDR_CHALLAN_ID = COR_HDR_DEDUCTEE_DETAILS_3CD.HDR_CHALLAN_ID)\r\n                            INNER JOIN MST_SECTION\r\n                            ON     COR_HDR_DEDUCTEE_DETAILS_3CD.SECTION_ID = MST_SECTION.SECTION_ID)\r\n                            LEFT JOIN MST_REASON\r\n                            ON     COR_HDR_DEDUCTEE_DETAILS_3CD.REASON_ID  = MST_REASON.REASON_ID)\r\n                            WHERE  COR_HDR_BATCH_3CD.ASST_ID    = " + Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) + "\r\n                            AND    COR_HDR_BATCH_3CD.COMPANY_ID = " + Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + "\r\n                            AND    COR_HDR_BATCH_3CD.FORM_NO    ='" + Convert.ToString(dgvReturnDetails.Rows[k].Cells[1].Value).Replace("'", "''") + "'\r\n                            AND    COR_HDR_BATCH_3CD.QTR        ='" + Convert.ToString(dgvReturnDetails.Rows[k].Cells[3].Value).Replace("'", "''") + "'";
                        // Each grid row inserts immediately. Two grid rows with the same form and
                        // quarter would therefore add the same source rows twice, and every
                        // summary total would count them twice.
                        dmlService.J_ExecSql(strSQL);

                        // Copies only consolidated challans whose allocated interest is above
                        // zero, for the same year, company, form and quarter. Challans with zero
                        // or negative interest never reach the interest sheets or reports.
                        strSQL = "INSERT INTO " + Classes.TDSMAN.T_tblTEMP_FORM_3CD_INTEREST + " (CHALLAN_ID, \r\n\t\t\t                            FORM_NO, \r\n\t\t\t                            QTR, \r\n\t\t\t                            ENTRY_TYPE,\r\n\t\t\t                            DEPOSIT_DATE, \r\n\t\t\t                            INTEREST_ALLOCATED)\r\n                            SELECT COR_HDR_CHALLAN_3CD.HDR_CHALLAN_ID,\r\n\t                               COR_HDR_BATCH_3CD.FORM_NO,\r\n\t                               COR_HDR_BATCH_3CD.QTR,\r\n\t                               'CONSO' AS TYPE,\r\n                                   COR_HDR_CHALLAN_3CD.DEPOSIT_DATE,\r\n\t                               COR_HDR_CHALLAN_3CD.INTEREST_ALLOCATED\r\n                            FROM   (COR_HDR_BATCH_3CD\r\n                            INNER JOIN COR_HDR_CHALLAN_3CD\r\n                            ON     COR_HDR_CHALLAN_3CD.BATCH_HEADER_ID = COR_HDR_BATCH_3CD.BATCH_HEADER_ID)\r\n                            WHERE  COR_HDR_CHALLAN_3CD.INTEREST_ALLOCATED > 0 \r\n                            AND    COR_HDR_BATCH_3CD.ASST_ID    = " + Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) + "\r\n                            AND    COR_HDR_BATCH_3CD.COMPANY_ID = " + Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + "\r\n                            AND    COR_HDR_BATCH_3CD.FORM_NO    ='" + Convert.ToString(dgvReturnDetails.Rows[k].Cells[1].Value).Replace("'", "''") + "'\r\n                            AND    COR_HDR_BATCH_3CD.QTR        ='" + Convert.ToString(dgvReturnDetails.Rows[k].Cells[3].Value).Replace("'", "''") + "'";
                        dmlService.J_ExecSql(strSQL);
                        #endregion
                    }

                    else if (Convert.ToString(dgvReturnDetails.Rows[k].Cells[6].Value).Trim() == "R")
                    {
                        #region CONSOLIDATION IS FALSE
                        // Form 24Q takes PAN and name from the employee master; every other form
                        // takes them from the deductee master. Both joins use PARTY_ID, and a row
                        // whose party is missing from that master is dropped by the inner join.
                        // This read calls ToString on the cell directly, so a null form cell
                        // throws and the outer catch ends the run.
                        if (dgvReturnDetails.Rows[k].Cells[1].Value.ToString().Trim() == "24Q".ToString().Trim())
                        {
                            // The form filter here is the literal 24Q, so only the quarter comes
                            // from the grid. The rows are tagged REGULAR and follow the same
                            // column order as the consolidated insert.
                            strSQL = "INSERT INTO " + Classes.TDSMAN.T_tblTEMP_FORM_3CD + " (DEDUCTEE_DETAIL_ID, \r\n\t\t\t                            FORM_NO, \r\n\t\t\t                            QTR, \r\n\t\t\t                            ENTRY_TYPE,\r\n\t\t\t                            SECTION_NO, \r\n\t\t\t                            SECTION_DESCRIPTION, \r\n\t\t\t                            DEDUCTEE_PAN, \r\n\t\t\t                            DEDUCTEE_NAME,\r\n\t\t\t                            PAYMENT_DATE,\r\n\t\t\t                            DEDUCTED_DATE,\r\n\t\t\t                            PAYMENT_AMOUNT,\r\n\t\t\t                            RATE,\r\n\t\t\t                            TAX_AMOUNT,\r\n\t\t\t                            TOTAL_AMOUNT,\r\n\t\t\t                            TAX_DEPOSITED_AMOUNT,\r\n\t\t\t                            REASON,\r\n\t\t\t                            DEPOSIT_DATE,\r\n                                        RETURN_LAST_DATE,\r\n                                        FILING_DATE)\r\n                                SELECT  TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID,\r\n\t                                   TRN_BASIC_INFO.FORM_NO,\r\n\t                                   TRN_BASIC_INFO.QTR,\r\n\t                                   'REGULAR' AS TYPE,\r\n                                       MST_SECTION.SECTION_NO,\r\n                                       MST_SECTION.SECTION_DESCRIPTION,\r\n                                       MST_EMPLOYEE.EMPLOYEE_PAN,\r\n                                       MST_EMPLOYEE.EMPLOYEE_NAME,\r\n                                       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,\r\n                                       TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE,\r\n                                       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,\r\n                                       TRN_DEDUCTEE_DETAILS.RATE,\r\n                                       TRN_DEDUCTEE_DETAILS.TAX_AMOUNT,\r\n                                       TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT,\r\n                                       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT\r\n                                       ,MST_REASON.REASON\r\n                                       ,TRN_CHALLAN.DEPOSIT_DATE\r\n\t                                   ,TRN_BASIC_INFO.RETURN_LAST_DATE\r\n                                       ,TRN_BASIC_INFO.DATE_OF_FILING\r\n                                FROM   (((((TRN_DEDUCTEE_DETAILS\r\n                                INNER JOIN TRN_BASIC_INFO\r\n                                ON TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID)\r\n                                INNER JOIN TRN_CHALLAN\r\n                                ON TRN_DEDUCTEE_DETAILS.CHALLAN_ID = TRN_CHALLAN.CHALLAN_ID)\r\n                                INNER JOIN MST_EMPLOYEE\r\n                                ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_EMPLOYEE.EMPLOYEE_ID)\r\n                                INNER JOIN MST_SECTION\r\n                                ON     TRN_DEDUCTEE_DETAILS.SECTION_ID = MST_SECTION.SECTION_ID)\r\n                                LEFT JOIN MST_REASON\r\n                                ON     TRN_DEDUCTEE_DETAILS.REASON_ID = MST_REASON.REASON_ID)\r\n                                WHERE  TRN_BASIC_INFO.ASST_ID    = " + Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) + "\r\n                                AND    TRN_BASIC_INFO.COMPANY_ID = " + Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + "\r\n                                AND    TRN_BASIC_INFO.FORM_NO    = '24Q' \r\n                                AND    TRN_BASIC_INFO.QTR        ='" + Convert.ToString(dgvReturnDetails.Rows[k].Cells[3].Value).Replace("'", "''") + "'";
                            dmlService.J_ExecSql(strSQL);
                        }
                        else
                        {
                            // Same column list and REGULAR tag as the 24Q insert, with the form
                            // number taken from the grid, trimmed and quoted.
                            strSQL = "INSERT INTO " + Classes.TDSMAN.T_tblTEMP_FORM_3CD + " (DEDUCTEE_DETAIL_ID, \r\n\t\t\t                            FORM_NO, \r\n\t\t\t                            QTR, \r\n\t\t\t                            ENTRY_TYPE,\r\n\t\t\t                            SECTION_NO, \r\n\t\t\t                            SECTION_DESCRIPTION, \r\n\t\t\t                            DEDUCTEE_PAN, \r\n\t\t\t                            DEDUCTEE_NAME,\r\n\t\t\t                            PAYMENT_DATE,\r\n\t\t\t                            DEDUCTED_DATE,\r\n\t\t\t                            PAYMENT_AMOUNT,\r\n\t\t\t                            RATE,\r\n\t\t\t                            TAX_AMOUNT,\r\n\t\t\t                            TOTAL_AMOUNT,\r\n\t\t\t                            TAX_DEPOSITED_AMOUNT,\r\n\t\t\t                            REASON,\r\n\t\t\t                            DEPOSIT_DATE,\r\n                                        RETURN_LAST_DATE,\r\n                                        FILING_DATE)\r\n                                SELECT TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID,\r\n\t                                   TRN_BASIC_INFO.FORM_NO,\r\n\t                                   TRN_BASIC_INFO.QTR,\r\n\t                                   'REGULAR' AS TYPE,\r\n                                       MST_SECTION.SECTION_NO,\r\n                                       MST_SECTION.SECTION_DESCRIPTION,\r\n                                       MST_DEDUCTEE.DEDUCTEE_PAN,\r\n                                       MST_DEDUCTEE.DEDUCTEE_NAME,\r\n                                       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,\r\n                                       TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE,\r\n                                       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,\r\n                                       TRN_DEDUCTEE_DETAILS.RATE,\r\n                                       TRN_DEDUCTEE_DETAILS.TAX_AMOUNT,\r\n                                       TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT,\r\n                                       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT\r\n                                       ,MST_REASON.REASON\r\n                                       ,TRN_CHALLAN.DEPOSIT_DATE\r\n\t                                   ,TRN_BASIC_INFO.RETURN_LAST_DATE\r\n                                       ,TRN_BASIC_INFO.DATE_OF_FILING\r\n                                FROM   (((((TRN_DEDUCTEE_DETAILS\r\n                                INNER JOIN TRN_BASIC_INFO\r\n                                ON TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID)\r\n                                INNER JOIN TRN_CHALLAN\r\n                                ON TRN_DEDUCTEE_DETAILS.CHALLAN_ID = TRN_CHALLAN.CHALLAN_ID)\r\n                                INNER JOIN MST_DEDUCTEE\r\n                                ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)\r\n                                INNER JOIN MST_SECTION\r\n                                ON     TRN_DEDUCTEE_DETAILS.SECTION_ID = MST_SECTION.SECTION_ID)\r\n                                LEFT JOIN MST_REASON\r\n                                ON     TRN_DEDUCTEE_DETAILS.REASON_ID = MST_REASON.REASON_ID)\r\n                                WHERE  TRN_BASIC_INFO.ASST_ID    = " + Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) + "\r\n                                AND    TRN_BASIC_INFO.COMPANY_ID = " + Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + "                                \r\n                                AND    TRN_BASIC_INFO.FORM_NO    ='" + dgvReturnDetails.Rows[k].Cells[1].Value.ToString().Trim().Replace("'", "''") + "'\r\n                                AND    TRN_BASIC_INFO.QTR        ='" + Convert.ToString(dgvReturnDetails.Rows[k].Cells[3].Value).Replace("'", "''") + "'";
                            dmlService.J_ExecSql(strSQL);
                        }

                        // Runs for 24Q and for every other regular form. It copies challans with
                        // positive interest that are linked to the matching return through
                        // BASIC_INFO_ID.
                        strSQL = "INSERT INTO " + Classes.TDSMAN.T_tblTEMP_FORM_3CD_INTEREST + " (CHALLAN_ID, \r\n\t\t\t                            FORM_NO, \r\n\t\t\t                            QTR, \r\n\t\t\t                            ENTRY_TYPE,\r\n\t\t\t                            DEPOSIT_DATE, \r\n\t\t\t                            INTEREST_ALLOCATED)\r\n                            SELECT TRN_CHALLAN.CHALLAN_ID,\r\n\t                               TRN_BASIC_INFO.FORM_NO,\r\n\t                               TRN_BASIC_INFO.QTR,\r\n\t                               'REGULAR' AS TYPE,\r\n                                   TRN_CHALLAN.DEPOSIT_DATE,\r\n\t                               TRN_CHALLAN.INTEREST_ALLOCATED\r\n                            FROM   (TRN_BASIC_INFO\r\n                            INNER JOIN TRN_CHALLAN\r\n                            ON     TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID)\r\n                            WHERE  TRN_CHALLAN.INTEREST_ALLOCATED > 0 \r\n                            AND    TRN_BASIC_INFO.ASST_ID    = " + Convert.ToInt32(VB6.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) + "\r\n                            AND    TRN_BASIC_INFO.COMPANY_ID = " + Convert.ToInt32(VB6.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + "\r\n                            AND    TRN_BASIC_INFO.FORM_NO    ='" + Convert.ToString(dgvReturnDetails.Rows[k].Cells[1].Value).Replace("'", "''") + "'\r\n                            AND    TRN_BASIC_INFO.QTR        ='" + Convert.ToString(dgvReturnDetails.Rows[k].Cells[3].Value).Replace("'", "''") + "'";
                        dmlService.J_ExecSql(strSQL);
                        #endregion
                    }
                }

                //***********UPDATING NULL VALUES OF REASON COLUMN***********
                strSQL = "UPDATE " + Classes.TDSMAN.T_tblTEMP_FORM_3CD + " SET REASON = '' WHERE REASON IS NULL";
                // Rows without a reason come out of the left join as NULL. Setting them to an
                // empty string lets the reason tests in the summary count them as ordinary rows. A
                // NULL REASON would match neither REASON = 'B' nor REASON <> 'B', so its payment
                // would drop out of the no-deduction total.
                dmlService.J_ExecSql(strSQL);
                //**********************************************************

                #region SECTION WISE SUMMARY
                //************SECTION WISE SUMMARY************//
                string[,] strArrCaseWhenWithoutSection = new string[,]{
                                                         {"REASON <> 'B'", "F", "PAYMENT_AMOUNT", "F"},
                                                         {"REASON = 'B'", "F", "0.00", "T"}};

                // Each array row pairs a condition with the value used when it holds, plus flag
                // columns that go unchanged to J_SQLDBFormat. J_SQLDBFormat joins the rows into
                // one conditional expression inside the SUM. The array above counts a payment
                // unless its reason is B. This one counts a payment only when its reason is A.
                string[,] strArrCaseWhenDeductedAtLowerRate = new string[,]{
                                                              {"REASON = 'A'", "F", "PAYMENT_AMOUNT", "F"},
                                                              {"REASON <> 'A'", "F", "0.00", "T"}};

                // The same reason A test, but summing TAX_AMOUNT, which gives the tax deducted at
                // the lower rate.
                string[,] strArrCaseWhenTDSDeductedAtLowerRate = new string[,]{
                                                                 {"REASON = 'A'", "F", "TAX_AMOUNT", "F"},
                                                                 {"REASON <> 'A'", "F", "0.00", "T"}};
              

                // Groups the temp rows by section number and description. Example: one section
                // with payments of 1000 (reason empty), 500 (reason B) and 400 (reason A, tax 4)
                // gives TOTAL_AMOUNT 1900 and TOTAL_AMOUNT_WITHOUT_NO_DEDUCTION 1400. The same
                // rows give TOTAL_AMOUNT_DEDUCTED_AT_LOWER_RATE 400 and TDS_DEDUCTED_AT_LOWER_RATE
                // 4. TOTAL_TDS sums the stored TOTAL_AMOUNT column, not TAX_AMOUNT.
                strSQLProc_3CD_Summary = "SELECT SECTION_NO          AS SECTIO, \r\n                                         SECTION_DESCRIPTION AS DESCRIPTION, \r\n                                         SUM(PAYMENT_AMOUNT) AS TOTAL_AMOUNT,\r\n                                         SUM(" + cmnService.J_SQLDBFormat(strArrCaseWhenWithoutSection, J_SQLColFormat.Case_End) + ")                   AS TOTAL_AMOUNT_WITHOUT_NO_DEDUCTION,\r\n                                         SUM(TOTAL_AMOUNT)     AS TOTAL_TDS,\r\n                                         SUM(" + cmnService.J_SQLDBFormat(strArrCaseWhenDeductedAtLowerRate, J_SQLColFormat.Case_End) + ")                 AS TOTAL_AMOUNT_DEDUCTED_AT_LOWER_RATE,\r\n                                         SUM(" + cmnService.J_SQLDBFormat(strArrCaseWhenTDSDeductedAtLowerRate, J_SQLColFormat.Case_End) + ") AS TDS_DEDUCTED_AT_LOWER_RATE\r\n                               FROM      " + Classes.TDSMAN.T_tblTEMP_FORM_3CD + "\r\n                               GROUP BY SECTION_NO, \r\n                                        SECTION_DESCRIPTION\r\n                               ORDER BY SECTION_NO";
                //************SECTION WISE SUMMARY************//
                #endregion

                #region SECTION WISE DETAILS
                //************SECTION WISE DETAILS************//
                strSQLProc_3CD_Detail = "SELECT\tFORM3CD_ID, \r\n\t\t                                    FORM_NO,\r\n\t\t                                    QTR,\r\n\t\t                                    ENTRY_TYPE,\r\n\t\t                                    SECTION_NO,\r\n\t\t                                    SECTION_DESCRIPTION,\r\n\t\t                                    DEDUCTEE_PAN,\r\n\t\t                                    DEDUCTEE_NAME," + cmnService.J_SQLDBFormat("PAYMENT_DATE", J_ColumnType.Date, Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "  AS PAYMENT_DATE," + cmnService.J_SQLDBFormat("DEDUCTED_DATE", J_ColumnType.Date, Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "  AS DEDUCTED_DATE,\r\n\t\t                                    PAYMENT_AMOUNT,\r\n\t\t                                    RATE,\r\n\t\t                                    TAX_AMOUNT,\r\n\t\t                                    TOTAL_AMOUNT,\r\n\t\t                                    TAX_DEPOSITED_AMOUNT,\r\n\t\t                                    REASON," + cmnService.J_SQLDBFormat("DEPOSIT_DATE", J_ColumnType.Date, Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "  AS DEPOSIT_DATE," + cmnService.J_SQLDBFormat("RETURN_LAST_DATE", J_ColumnType.Date, Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "  AS RETURN_LAST_DATE                                            \r\n                                  FROM\t    " + Classes.TDSMAN.T_tblTEMP_FORM_3CD + " \r\n                                  ORDER BY  SECTION_NO,\r\n                                            QTR,\r\n\t\t                                    PAYMENT_DATE,\r\n\t\t                                    DEDUCTEE_NAME";
                //************SECTION WISE DETAILS************//
                #endregion 

                #region REASON
                //************REASON***************************//
                strSQLProc_3CD_Reason = "SELECT FORM_NO, \r\n                                              REASON, \r\n                                              DESCRIPTION \r\n                                        FROM  MST_REASON \r\n                                    ORDER BY FORM_NO, \r\n                                             REASON ";
                //************REASON***************************//
                #endregion

                #region RETURN FILING
                //*********************RETURN FILING*********************//
                strSQLProc_3CD_Return_Filing = "SELECT\tFORM_NO, \r\n\t\t                                                QTR, " + cmnService.J_SQLDBFormat("FILING_DATE", J_ColumnType.Date, Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "       AS FILING_DT," + cmnService.J_SQLDBFormat("RETURN_LAST_DATE", J_ColumnType.Date, Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "  AS RETURN_DT,";
                // The late-filing mark depends on the database type. SQL Server converts both
                // dates to yyyymmdd text (style 112) and compares them as numbers; Access formats
                // them as YYYYMMDD and compares the strings. Either way only the calendar day
                // counts, so filing on the last date itself gets no mark. A NULL on either side
                // also gives an empty mark.
                if (Classes.J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                    strSQLProc_3CD_Return_Filing += " CASE WHEN CONVERT(FLOAT, CONVERT(VARCHAR,FILING_DATE, 112)) > CONVERT(FLOAT, CONVERT(VARCHAR,RETURN_LAST_DATE, 112))\r\n\t\t                                        THEN 'Late Filing Fee applicable' ELSE '' END AS MARK ";
                else if (Classes.J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                    strSQLProc_3CD_Return_Filing += "IIF(FORMAT(FILING_DATE,'YYYYMMDD') > FORMAT(RETURN_LAST_DATE,'YYYYMMDD'), 'Late Filing Fee applicable','')  AS MARK ";

                // Grouping by form, quarter and both dates collapses the many detail rows of one
                // return into a single line. A return whose rows carry differing dates would
                // produce one line per distinct date pair.
                strSQLProc_3CD_Return_Filing += "FROM " + Classes.TDSMAN.T_tblTEMP_FORM_3CD + "  \r\n                                                GROUP BY FORM_NO, \r\n\t\t                                                QTR, \r\n\t\t                                                FILING_DATE, \r\n\t\t                                                RETURN_LAST_DATE\r\n                                                ORDER BY FORM_NO, QTR";
                //*********************RETURN FILING*********************//
                #endregion

                #region SUMMARY OF INTEREST
                //*********************SUMMARY OF INTEREST***************//
                string[,] strArrCaseWhenFormNo = new string[,] {
                                                 {"FORM_NO <> '27EQ'", "F", "201 (1A)", "T"}, 
                                                 {"FORM_NO = '27EQ'", "F", "206C (7)", "T"}};
                // Labels each interest row by form, 27EQ as 206C (7) and every other form as 201
                // (1A), then sums the interest per label. Example: two non-27EQ challans with
                // interest of 50 and 30 plus one 27EQ challan with 20 give 201 (1A) = 80 and 206C
                // (7) = 20. The labels also fix the output order, because it sorts on them.
                strSQLProc_3CD_Interest_Summary = "SELECT FORMNO,\r\n                                                    SUM(INTEREST_ALLOCATED) AS INTERESTALLOCATED\r\n                                             FROM (SELECT " + cmnService.J_SQLDBFormat(strArrCaseWhenFormNo, J_SQLColFormat.Case_End) + "  AS FORMNO,\r\n                                                          INTEREST_ALLOCATED \r\n                                                   FROM   TEMP_FORM_3CD_INTEREST_1) AS SUMMARY\r\n                                             GROUP BY FORMNO\r\n                                             ORDER BY FORMNO";

                // Lists every stored interest row with its deposit date formatted as
                // day-month-year. It sorts on the raw DEPOSIT_DATE column, not the formatted
                // alias, so the order is by date rather than by text.
                strSQLProc_3CD_Interest_Details = "SELECT   FORM3CD_INTEREST_ID," + cmnService.J_SQLDBFormat("DEPOSIT_DATE", J_ColumnType.Date, Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "  AS DEPOSITDATE,\r\n                                                            INTEREST_ALLOCATED\r\n                                                   FROM     " + Classes.TDSMAN.T_tblTEMP_FORM_3CD_INTEREST + "\r\n                                                   ORDER BY DEPOSIT_DATE ";
                //*********************SUMMARY OF INTEREST***************//
                #endregion

                //--------IF EXCEL OPTION IS SELECTED---------//
                if (rbnExcel.Checked == true)
                {
                    // The Excel branch rebuilds the target path from the text box and repeats the
                    // naming and existence steps from the validation block.
                    strExcelFilePath = txtExcelPath.Text.Trim();

                    try
                    {
                        // Same TAN slice and file name as in validation, so the resulting path is
                        // identical.
                        string strTAN = cmnService.J_Mid(cmbCompany.Text.Trim(), cmbCompany.Text.Length - 11, 10);
                        strExcelFileName = strTAN + "_" + cmbFinancialYear.Text.Trim() + "_3CD.XLSX";                        
                        strExcelFilePath = Path.Combine(strExcelFilePath, strExcelFileName);

                        // Validation already removed any file at this path after consent, so this
                        // prompt appears only if something created the file again in between.
                        if (File.Exists(strExcelFilePath) == true)
                        {
                            if (cmnService.J_UserMessage("File exists with same name. Do you want to replace?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No) return;
                            try
                            {
                                File.Delete(strExcelFilePath);
                            }
                            catch (Exception)
                            {
                                this.Cursor = Cursors.Default;
                                cmnService.J_UserMessage("Could not replace the file!!!\nThe file may be in use...");
                                return;
                            }
                        }

                        if (string.IsNullOrEmpty(txtExcelPath.Text.Trim()))
                        {
                            cmnService.J_UserMessage("Please select specific folder for import");
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        this.Cursor = Cursors.WaitCursor;

                        // The workbook must exist before any sheet can be added. If
                        // CREATE_EXCEL_FILE returns false, the user sees a generic message and
                        // nothing is exported.
                        if (CREATE_EXCEL_FILE(strExcelFilePath) == false)
                        {
                            cmnService.J_UserMessage("Some error occurred");
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        #region CREATING NEW WORKSHEETS AND EXPORTING TO EXCEL STARTS
                        // Sheets are created and filled one at a time in this order. A false from
                        // CREATE_NEW_WORKSHEET returns with no message, while an export failure
                        // shows one. Any part of the workbook already written stays on disk in
                        // both cases.
                        if (CREATE_NEW_WORKSHEET(strExcelFilePath, "INTEREST PAID") == false) return;
                        if (ExportToExcelFromSQL(strSQLProc_3CD_Interest_Details, "INTEREST PAID") == false)
                        {
                            this.Cursor = Cursors.Default;
                            cmnService.J_UserMessage("Failed export data to excel ..", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        // The identical sheet name goes to both calls, so the export lands on the
                        // sheet just created. This sheet holds the per-form interest summary.
                        if (CREATE_NEW_WORKSHEET(strExcelFilePath, "SUMMARY OF INT 201-1A & 206C-7") == false) return;
                        if (ExportToExcelFromSQL(strSQLProc_3CD_Interest_Summary, "SUMMARY OF INT 201-1A & 206C-7") == false)
                        {
                            this.Cursor = Cursors.Default;
                            cmnService.J_UserMessage("Failed export data to excel ..", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        // The REMARKS sheet lists the whole reason master for every form and does
                        // not depend on the temp tables.
                        if (CREATE_NEW_WORKSHEET(strExcelFilePath, "REMARKS") == false) return;
                        if (ExportToExcelFromSQL(strSQLProc_3CD_Reason, "REMARKS") == false)
                        {
                            this.Cursor = Cursors.Default;
                            cmnService.J_UserMessage("Failed export data to excel ..", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        if (CREATE_NEW_WORKSHEET(strExcelFilePath, "DETAILS") == false) return;
                        // The detail query lists every temp row with payment, deduction, deposit
                        // and last-return dates formatted as day-month-year. It sorts by section,
                        // quarter, raw payment date and deductee name.
                        if (ExportToExcelFromSQL(strSQLProc_3CD_Detail, "DETAILS") == false)
                        {
                            this.Cursor = Cursors.Default;
                            cmnService.J_UserMessage("Failed export data to excel ..", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        // Section-wise totals, computed from the conditional sums built above.
                        if (CREATE_NEW_WORKSHEET(strExcelFilePath, "SUMMARY") == false) return;
                        if (ExportToExcelFromSQL(strSQLProc_3CD_Summary, "SUMMARY") == false)
                        {
                            cmnService.J_UserMessage("Failed export data to excel ..", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        // One line per form, quarter and date pair, carrying the late-filing mark.
                        if (CREATE_NEW_WORKSHEET(strExcelFilePath, "RETURN FILING SUMMARY") == false) return;
                        if (ExportToExcelFromSQL(strSQLProc_3CD_Return_Filing, "RETURN FILING SUMMARY") == false)
                        {
                            cmnService.J_UserMessage("Failed export data to excel ..", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        // Removes the default sheets Sheet1 to Sheet3 that a new workbook may
                        // contain. The results are ignored, so a sheet that is absent does not
                        // stop the export.
                        if (DELETE_WORKSHEET(strExcelFilePath, "Sheet1") == false) { }
                        if (DELETE_WORKSHEET(strExcelFilePath, "Sheet2") == false) { }
                        if (DELETE_WORKSHEET(strExcelFilePath, "Sheet3") == false) { }
                        #endregion CREATING NEW WORKSHEETS AND EXPORTING TO EXCEL ENDS

                        this.Cursor = Cursors.Default;
                        cmnService.J_UserMessage("Exported Successfully..", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Opens the finished workbook with the program the shell associates with
                        // the .XLSX extension. The folder box is then cleared, so the next run
                        // asks for a folder again.
                        Process.Start(strExcelFilePath);
                        txtExcelPath.Text = string.Empty;
                    }
                    catch (Exception Ex)
                    {
                        // Errors inside the Excel branch are caught and shown here, so they never
                        // reach the outer catch.
                        this.Cursor = Cursors.Default;
                        cmnService.J_UserMessage(Ex.Message);
                    }
                }
                else if (rbnPrint.Checked == true)
                {
                    #region PRINT OPTION

                    // One report button is expected to be checked. If none is, no report opens and
                    // only the cursor is reset below.
                    if (rbnPrintSummary.Checked == true)
                    {
                        //*********SUMMARY*********//
                        string[,] strHeader = new string[,] { 
                                        { "HeaderCompanyName", cmnService.J_Left(cmbCompany.Text, cmbCompany.Text.Length - 12) }, 
                                        { "HeaderTANFaYear", "TAN : " + cmnService.J_Mid(cmbCompany.Text, cmbCompany.Text.Length - 11, 10) + "   FA Year : " + cmbFinancialYear.Text}, 
                                        { "HeaderReportName", "Form 3CD: TDS / TCS - Section wise summary" }};

                        // The header array passes name/value pairs to the report. The company name
                        // is the combo text minus its last 12 characters; for a 30-character entry
                        // it keeps the first 18. The TAN is the same ten-character slice used for
                        // the file name.
                        FormRpt.RptDialog f2 = new FormRpt.RptDialog();
                        // The summary report takes a single dataset, DataSet1, filled from the
                        // section-wise summary query.
                        f2.J_PreviewReportRDLC(@"\Reports\crForm3CDSummary.rdlc", "DataSet1", strSQLProc_3CD_Summary, strHeader);
                    }
                    else if (rbnPrintDetail.Checked == true)
                    {
                        //*********Details*********//
                        string[,] strHeader = new string[,] { 
                                        {"HeaderCompanyName", cmnService.J_Left(cmbCompany.Text, cmbCompany.Text.Length - 12) }, 
                                        {"HeaderTANFaYear", "TAN : " + cmnService.J_Mid(cmbCompany.Text, cmbCompany.Text.Length - 11, 10) + "   FA Year : " + cmbFinancialYear.Text }, 
                                        {"HeaderReportName", "Form 3CD: TDS / TCS - Section wise details" }};
                        // The details report needs a second dataset with the reason master. Its
                        // query selects the same columns in the same order as the REMARKS query,
                        // so the report can show reason descriptions next to the codes.
                        string strSQLProc_Reason = "SELECT FORM_NO, REASON, DESCRIPTION FROM MST_REASON ORDER BY FORM_NO, REASON";
                        FormRpt.RptDialog f2 = new FormRpt.RptDialog();
                        f2.J_PreviewReportRDLC2DataSet(@"\Reports\crForm3CDDetails.rdlc", "DataSet1", strSQLProc_3CD_Detail, "DataSet2", strSQLProc_Reason, strHeader);
                    }
                    else if (rbnReturnFilingSummary.Checked == true)
                    {
                        //*********Return Filing Summary*********//
                        string[,] strHeader = new string[,] { 
                                        { "HeaderCompanyName", cmnService.J_Left(cmbCompany.Text, cmbCompany.Text.Length - 12) }, 
                                        { "HeaderTANFaYear", "TAN : " + cmnService.J_Mid(cmbCompany.Text, cmbCompany.Text.Length - 11, 10) + "   FA Year : " + cmbFinancialYear.Text }, 
                                        { "HeaderReportName", "Form 3CD: Dates of Return Filing" }};

                        FormRpt.RptDialog f2 = new FormRpt.RptDialog();
                        // The return-filing report uses only the return-filing query, with its
                        // late-filing mark.
                        f2.J_PreviewReportRDLC(@"\Reports\crForm3CDReturnFilingSummary.rdlc", "DataSet1", strSQLProc_3CD_Return_Filing, strHeader);
                    }
                    else if (rbnSummaryOfInterests.Checked == true)
                    { 
                        //*********Summary of Interests*********//
                        string[,] strHeader = new string[,] { 
                                        { "HeaderCompanyName", cmnService.J_Left(cmbCompany.Text, cmbCompany.Text.Length - 12) }, 
                                        { "HeaderTANFaYear", "TAN : " + cmnService.J_Mid(cmbCompany.Text, cmbCompany.Text.Length - 11, 10) + "   FA Year : " + cmbFinancialYear.Text }, 
                                        { "HeaderReportName", "Form 3CD: Interest u/s 201(1A)/206C(7)" }};

                        FormRpt.RptDialog f2 = new FormRpt.RptDialog();
                        // The interest report takes the per-form summary as DataSet1 and the
                        // per-challan details as DataSet2.
                        f2.J_PreviewReportRDLC2DataSet(@"\Reports\crForm3CDSummaryOfInterests.rdlc", "DataSet1", strSQLProc_3CD_Interest_Summary, "DataSet2", strSQLProc_3CD_Interest_Details, strHeader);                        
                    }
                    // Reset once for all four report choices, after the preview call has returned.
                    this.Cursor = Cursors.Default;
                    #endregion PRINT OPTION
                }
                else if (rbnCSV.Checked == true)
                {
                    //~~~~~~~~~~~~~CREATE DIRECTORY IF NOT EXISTS~~~~~~~~~~//
                    if (!Directory.Exists(strExcelFilePath))
                        Directory.CreateDirectory(strExcelFilePath);

                    // Here strExcelFilePath is the chosen folder plus TAN_year_3CD with no
                    // extension, created above if it was missing. Each of the six queries is
                    // written to its own .csv file in that folder, in the same order as the Excel
                    // sheets. The first failure stops the run and leaves the files already written
                    // in place.
                    if (ExportToCSV(strSQLProc_3CD_Interest_Details, Path.Combine(strExcelFilePath, "INTEREST PAID" + ".csv")) == false)
                    {
                        this.Cursor = Cursors.Default;
                        cmnService.J_UserMessage("Failed export data to CSV...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // The CSV names use underscores where the sheet names have spaces, except
                    // INTEREST PAID. Existing files with these names are not checked or deleted
                    // first.
                    if (ExportToCSV(strSQLProc_3CD_Interest_Summary, Path.Combine(strExcelFilePath, "SUMMARY_OF_INT_201-1A_&_206C-7" + ".csv")) == false)
                    {
                        this.Cursor = Cursors.Default;
                        cmnService.J_UserMessage("Failed export data to CSV...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // The reason master export, independent of the temp tables, as in the REMARKS
                    // sheet.
                    if (ExportToCSV(strSQLProc_3CD_Reason, Path.Combine(strExcelFilePath, "REMARKS" + ".csv")) == false)
                    {
                        this.Cursor = Cursors.Default;
                        cmnService.J_UserMessage("Failed export data to CSV...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // Detail rows with formatted dates, in section, quarter, payment date and name
                    // order.
                    if (ExportToCSV(strSQLProc_3CD_Detail, Path.Combine(strExcelFilePath, "DETAILS" + ".csv")) == false)
                    {
                        this.Cursor = Cursors.Default;
                        cmnService.J_UserMessage("Failed export data to CSV...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // Section-wise totals, including the no-deduction and lower-rate amounts.
                    if (ExportToCSV(strSQLProc_3CD_Summary, Path.Combine(strExcelFilePath, "SUMMARY" + ".csv")) == false)
                    {
                        this.Cursor = Cursors.Default;
                        cmnService.J_UserMessage("Failed export data to CSV...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // One line per form, quarter and date pair, with the late-filing mark.
                    if (ExportToCSV(strSQLProc_3CD_Return_Filing, Path.Combine(strExcelFilePath, "RETURN_FILING_SUMMARY" + ".csv")) == false)
                    {
                        this.Cursor = Cursors.Default;
                        cmnService.J_UserMessage("Failed export data to CSV...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    this.Cursor = Cursors.Default;
                    cmnService.J_UserMessage("Exported Successfully..", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Opening the folder path shows the six files in the shell. The folder box is
                    // then cleared for the next run.
                    Process.Start(strExcelFilePath);
                    txtExcelPath.Text = string.Empty;
                }
            }
            catch (Exception Ex)
            {
                // Any exception not caught earlier ends here, including database errors during the
                // table rebuild or the inserts. Rows already inserted stay in the temp tables
                // until the next run empties them.
                this.Cursor = Cursors.Default;
                cmnService.J_UserMessage(Ex.Message);
            }
        }
        #endregion BUTTON CLICK EVENTS
    }
}
