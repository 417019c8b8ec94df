/*
 * Builds two report previews for this dialog from the selections on its combo boxes, checked
 * lists, grid and sort radio buttons. The deductee report puts together one joined SELECT, adds
 * the ORDER BY for the checked radio button, writes the quarter's date range into a text object of
 * the Crystal report held in rptcls, and passes the query to rptService. The challan query report
 * works in stages in a temp table. It first creates or empties the table, then fills it from a
 * filtered INSERT ... SELECT and removes duplicate challans. Next it marks challans whose number,
 * BSR code, date and tax repeat in the challan table, reads the table back into an RDLC preview,
 * and empties it afterwards. Both methods build SQL in the shared fields strQueryString and
 * strSQL, and each report any exception only as a message.
 */
using Microsoft.VisualBasic.Compatibility.VB6;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Windows.Forms;
using System.Data;
using Newtonsoft.Json;
using System.Net.Http;
using System.Text.Json;
using TDSMAN.Classes;
using Microsoft.VisualBasic;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads the company and tax year from the item data of cmbCombo1 and cmbCombo2, and reads
        /// the form number and quarter as text from cmbCombo3 and cmbCombo4. The rows come back as
        /// one row per deductee detail line, with the challan columns repeated on each line.
        /// </summary>
        private void PrintQuarterWiseDeducteeReport()
        {
            try
            {
                // Each row pairs a condition on the challan table with the column paired with it:
                // an empty CHALLAN_NO goes with TRANSFER_VOUCHER_NO, and an empty
                // TRANSFER_VOUCHER_NO goes with CHALLAN_NO. J_SQLDBFormat turns these rows into
                // the SQL placed in the select list as CHALLAN_NO.
                string[,] J_ArrFormat = { { TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".CHALLAN_NO = ''", "F", TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".TRANSFER_VOUCHER_NO", "F" },
                                          { TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".TRANSFER_VOUCHER_NO = ''", "F", TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".CHALLAN_NO", "F" }}; 

                // Pairs BOOK_ENTRY = 1 with the wording TRANSFER_VOUCHER_NO and BOOK_ENTRY = 0
                // with CHALLAN_NO, which gives the CHALLAN_NO_TEXT column. Here the fourth cell is
                // "T", where the array above uses "F" next to real column references.
                string[,] J_ArrFormatText = {{ TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".BOOK_ENTRY = 1 ", "F", "TRANSFER_VOUCHER_NO", "T" },
                                         { TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".BOOK_ENTRY = 0 ", "F", "CHALLAN_NO", "T" }};
                // Joins the tables in the WHERE clause, so these are inner joins and a detail line
                // missing any partner row drops out. The category table adds no columns, but it
                // still removes companies whose D_CATEGORY_ID has no category row. The ids are
                // cast with Convert.ToInt32 before they go into the text, and the form and quarter
                // texts have each quote doubled.
                strQueryString = "SELECT " + TDSMAN.Classes.TDSMAN.T_tblMST_COMPANY + ".COMPANY_ID                    AS COMPANY_ID," +
                                 "       " + TDSMAN.Classes.TDSMAN.T_tblMST_COMPANY + ".COMPANY_NAME                  AS COMPANY_NAME," +
                                 "       " + TDSMAN.Classes.TDSMAN.T_tblMST_COMPANY + ".TAN_NO                        AS TAN_NO," +
                                 "       " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".CHALLAN_ID                    AS CHALLAN_ID," +
                                "       " + cmnService.J_SQLDBFormat(J_ArrFormat, J_SQLColFormat.Case_End) + " AS CHALLAN_NO," +
                                "       " + cmnService.J_SQLDBFormat(J_ArrFormatText, J_SQLColFormat.Case_End) + " AS CHALLAN_NO_TEXT," +
                                 "       " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".BSR_CODE                      AS BSR_CODE," +
                                 "       " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".DEPOSIT_DATE                  AS DEPOSIT_DATE," +
                                 "       " + TDSMAN.Classes.TDSMAN.T_tblMST_DEDUCTEE + ".DEDUCTEE_ID                  AS DEDUCTEE_ID," +
                                 "       " + TDSMAN.Classes.TDSMAN.T_tblMST_DEDUCTEE + ".DEDUCTEE_NAME                AS DEDUCTEE_NAME," +
                                 "       " + TDSMAN.Classes.TDSMAN.T_tblMST_DEDUCTEE + ".DEDUCTEE_PAN                 AS DEDUCTEE_PAN," +
                                "       " + TDSMAN.Classes.TDSMAN.T_tblTRN_DEDUCTEE_DETAILS + ".PAYMENT_DATE         AS DEDUCTED_DATE," +
                                 "       " + TDSMAN.Classes.TDSMAN.T_tblMST_SECTION + ".SECTION_NO                    AS SECTION_NO," +
                                 "       " + TDSMAN.Classes.TDSMAN.T_tblTRN_DEDUCTEE_DETAILS + ".PAYMENT_AMOUNT       AS PAYMENT_AMOUNT," +
                                 "       " + TDSMAN.Classes.TDSMAN.T_tblTRN_DEDUCTEE_DETAILS + ".RATE                 AS RATE," +
                                 "       " + TDSMAN.Classes.TDSMAN.T_tblTRN_DEDUCTEE_DETAILS + ".TAX_AMOUNT           AS TAX_AMOUNT," +
                                 "       " + TDSMAN.Classes.TDSMAN.T_tblTRN_DEDUCTEE_DETAILS + ".SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT," +
                                 "       " + TDSMAN.Classes.TDSMAN.T_tblTRN_DEDUCTEE_DETAILS + ".CESS_AMOUNT          AS CESS_AMOUNT," +
                                 "       " + TDSMAN.Classes.TDSMAN.T_tblTRN_DEDUCTEE_DETAILS + ".TOTAL_AMOUNT         AS TOTAL_AMOUNT," +
                                 "       " + TDSMAN.Classes.TDSMAN.T_tblTRN_DEDUCTEE_DETAILS + ".TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT," +
                                 "       " + TDSMAN.Classes.TDSMAN.T_tblTRN_DEDUCTEE_DETAILS + ".NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG," +
                                 "       " + TDSMAN.Classes.TDSMAN.T_tblMST_ASSESSMENT + ".FA_YEAR                    AS FA_YEAR," +
                                 "       " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".TOT_TAX                       AS TOT_TAX" +
                                 "       FROM   " + TDSMAN.Classes.TDSMAN.T_tblTRN_BASIC_INFO + "," +
                                 "              " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + "," +
                                 "              " + TDSMAN.Classes.TDSMAN.T_tblTRN_DEDUCTEE_DETAILS + "," +
                                 "              " + TDSMAN.Classes.TDSMAN.T_tblMST_COMPANY + "," +
                                 "              " + TDSMAN.Classes.TDSMAN.T_tblMST_DEDUCTEE + "," +
                                 "              " + TDSMAN.Classes.TDSMAN.T_tblMST_SECTION + "," +
                                "               " + TDSMAN.Classes.TDSMAN.T_tblMST_CATEGORY + "," +
                                "               " + TDSMAN.Classes.TDSMAN.T_tblMST_ASSESSMENT + " " +
                                 "       WHERE  " + TDSMAN.Classes.TDSMAN.T_tblTRN_BASIC_INFO + ".BASIC_INFO_ID       = " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".BASIC_INFO_ID " +
                                 "       AND    " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".CHALLAN_ID             = " + TDSMAN.Classes.TDSMAN.T_tblTRN_DEDUCTEE_DETAILS + ".CHALLAN_ID " +
                                 "       AND    " + TDSMAN.Classes.TDSMAN.T_tblTRN_DEDUCTEE_DETAILS + ".PARTY_ID      = " + TDSMAN.Classes.TDSMAN.T_tblMST_DEDUCTEE + ".DEDUCTEE_ID " +
                                 "       AND    " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".SECTION_ID             = " + TDSMAN.Classes.TDSMAN.T_tblMST_SECTION + ".SECTION_ID " +
                                "       AND    " + TDSMAN.Classes.TDSMAN.T_tblMST_COMPANY + ".COMPANY_ID            = " + TDSMAN.Classes.TDSMAN.T_tblTRN_BASIC_INFO + ".COMPANY_ID " + 
								"       AND    " + TDSMAN.Classes.TDSMAN.T_tblMST_CATEGORY + ".CATEGORY_ID           = " + TDSMAN.Classes.TDSMAN.T_tblMST_COMPANY + ".D_CATEGORY_ID " +
                                "       AND    " + TDSMAN.Classes.TDSMAN.T_tblTRN_BASIC_INFO + ".ASST_ID             = " + TDSMAN.Classes.TDSMAN.T_tblMST_ASSESSMENT + ".ASST_ID " +
                                 "       AND    " + TDSMAN.Classes.TDSMAN.T_tblTRN_BASIC_INFO + ".COMPANY_ID          = " + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) +
                                 "       AND    " + TDSMAN.Classes.TDSMAN.T_tblTRN_BASIC_INFO + ".ASST_ID             = " + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) +
                                 "       AND    " + TDSMAN.Classes.TDSMAN.T_tblTRN_BASIC_INFO + ".FORM_NO             ='" + cmbCombo3.Text.Replace("'", "''") + "'" +
                                 "       AND    " + TDSMAN.Classes.TDSMAN.T_tblTRN_BASIC_INFO + ".QTR                 ='" + cmbCombo4.Text.Replace("'", "''") + "' ";

                // Every order starts with CHALLAN_ID, so each challan's lines stay together.
                // Within a challan they are then ordered by deductee name, by payment date, or by
                // entry id, with DEDUCTEE_DETAIL_ID breaking ties. If no radio button is checked,
                // no ORDER BY is added.
                if (rbnSort1.Checked) strQueryString = strQueryString + " ORDER BY " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".CHALLAN_ID, " + TDSMAN.Classes.TDSMAN.T_tblMST_DEDUCTEE + ".DEDUCTEE_NAME, " + TDSMAN.Classes.TDSMAN.T_tblTRN_DEDUCTEE_DETAILS + ".DEDUCTEE_DETAIL_ID";
                else if (rbnSort2.Checked) strQueryString = strQueryString + " ORDER BY " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".CHALLAN_ID, " + TDSMAN.Classes.TDSMAN.T_tblTRN_DEDUCTEE_DETAILS + ".PAYMENT_DATE, " + TDSMAN.Classes.TDSMAN.T_tblTRN_DEDUCTEE_DETAILS + ".DEDUCTEE_DETAIL_ID";
                else if (rbnSort3.Checked) strQueryString = strQueryString + " ORDER BY " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".CHALLAN_ID, " + TDSMAN.Classes.TDSMAN.T_tblTRN_DEDUCTEE_DETAILS + ".DEDUCTEE_DETAIL_ID";

                // Requires rptcls to already hold a report whose section at index 2 contains a
                // text object named txtFromToDate. A different layout makes this lookup or the
                // cast throw, and the catch below then shows only the message.
                CrystalDecisions.CrystalReports.Engine.TextObject txtFromToDate = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
                // The quarter's start and end dates come from the TdsMan helpers, using the
                // quarter text and the tax year text as shown in the combos.
                txtFromToDate.Text = "From : " + TdsMan.T_ReturnQuarterStartDate(cmbCombo4.Text, cmbCombo2.Text) + " To : " + TdsMan.T_ReturnQuarterEndDate(cmbCombo4.Text, cmbCombo2.Text);

                // Each row names a report text object and gives the text to put into it, so the
                // title carries the selected form number.
                string[,] J_ArrTextObject = {{"txtReportTitle","Form No. " + cmbCombo3.Text + " - Deductee Details" }};
                // rptcls is passed by ref, so the preview call may replace the report object held
                // in the field.
                rptService.J_PreviewReport(ref rptcls, this, strQueryString, J_ArrTextObject);
            }
            catch (Exception ex)
            {
                // Any failure while building or previewing ends here, shown only as a message and
                // not thrown again.
                cmnService.J_UserMessage(ex.Message);
            }
        }
        /// <summary>
        /// The temp table decouples filtering from presentation. Rows are inserted once, then cut
        /// down and marked in place, and the RDLC reads a plain SELECT of the table. Company and
        /// year come from the item data of the combos. Forms and quarters come from the two checked
        /// lists, sections from the grid, and the challan type, BSR code and amount filters from
        /// the other controls.
        /// </summary>
        private void PrintChallanWiseQueryReport_RDLC()
        {
            try
            {
                // The first run creates the staging table with an identity key,
                // CHALLAN_DETAILS_REPORT_ID, which the duplicate removal below relies on to choose
                // the row it keeps.
                if (!dmlService.J_IsDatabaseObjectExist(TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY))
                {
                    dmlService.J_BeginTransaction();
                    strSQL = "CREATE TABLE " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + "( " +
                                cmnService.J_GetDataType("CHALLAN_DETAILS_REPORT_ID", J_Identity.YES) + "," +
                                cmnService.J_GetDataType("COMPANY_ID", J_ColumnType.Long, J_DefaultValue.YES) + "," +
                                cmnService.J_GetDataType("COMPANY_NAME", J_ColumnType.String, 255, J_DefaultValue.YES) + "," +
                                cmnService.J_GetDataType("TAN_NO", J_ColumnType.String, 255, J_DefaultValue.YES) + "," +
                                cmnService.J_GetDataType("FA_YEAR", J_ColumnType.String, 255, J_DefaultValue.YES) + "," +
                                cmnService.J_GetDataType("ASST_ID", J_ColumnType.String, 255, J_DefaultValue.YES) + "," +
                                cmnService.J_GetDataType("CHALLAN_ID", J_ColumnType.Long, J_DefaultValue.YES) + "," +
                                cmnService.J_GetDataType("FORM_NO", J_ColumnType.String, 255, J_DefaultValue.YES) + "," +
                                cmnService.J_GetDataType("QTR", J_ColumnType.String, 255, J_DefaultValue.YES) + "," +
                                cmnService.J_GetDataType("DEPOSIT_DATE", J_ColumnType.DateTime, J_DefaultValue.YES) + "," +
                                cmnService.J_GetDataType("SECTION_ID", J_ColumnType.Long, J_DefaultValue.YES) + "," +
                                cmnService.J_GetDataType("SECTION_NO", J_ColumnType.String, 255, J_DefaultValue.YES) + "," +
                                cmnService.J_GetDataType("SECTION_DESCRIPTION", J_ColumnType.String, 255, J_DefaultValue.YES) + "," +
                                cmnService.J_GetDataType("BSR_CODE", J_ColumnType.String, 255, J_DefaultValue.YES) + "," +
                                cmnService.J_GetDataType("CHALLAN_NO", J_ColumnType.String, 255, J_DefaultValue.YES) + "," +
                                cmnService.J_GetDataType("TDS", J_ColumnType.Double, J_DefaultValue.YES) + "," +
                                cmnService.J_GetDataType("SURCHARGE", J_ColumnType.Double, J_DefaultValue.YES) + "," +
                                cmnService.J_GetDataType("EDUCATION_CESS", J_ColumnType.Double, J_DefaultValue.YES) + "," +
                                cmnService.J_GetDataType("OTHERS", J_ColumnType.Double, J_DefaultValue.YES) + "," +
                                cmnService.J_GetDataType("INTEREST", J_ColumnType.Double, J_DefaultValue.YES) + "," +
                                cmnService.J_GetDataType("TOT_TAX", J_ColumnType.Double, J_DefaultValue.YES) + "," +
                                cmnService.J_GetDataType("LATE_FEE", J_ColumnType.Double, J_DefaultValue.YES) + "," +
                                cmnService.J_GetDataType("REMARKS", J_ColumnType.String, 255, J_DefaultValue.YES) + "," +
                                cmnService.J_GetDataType("NOTE_SYMBOL", J_ColumnType.String, 255, J_DefaultValue.YES) + ")";
                    // The CREATE TABLE runs inside its own transaction, and that transaction is
                    // committed before any rows are written.
                    dmlService.J_ExecSql(strSQL);
                    dmlService.J_Commit();
                }
                else
                {
                    // When the table already exists, it is emptied first, so rows left from an
                    // earlier run cannot mix into this report.
                    dmlService.J_BeginTransaction();
                    strSQL = "DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY;
                    dmlService.J_ExecSql(strSQL);
                    // An existing table may lack ASST_ID. In that case the column is added,
                    // because the INSERT further down names ASST_ID.
                    if (!dmlService.J_IsDatabaseObjectExist(TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY,"ASST_ID"))
                    {
                        strSQL = dmlService.ReturnALTERSyntaxSequelServer(TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY, "ASST_ID", "NUMBER", "", "", "0");
                        dmlService.J_ExecSql(strSQL);
                    }
                    dmlService.J_Commit();
                }

                // Passes the ids of the selected grdvDescription rows to
                // SelectedGridItemsWithSearchData. The section filter further down reads
                // strSelectedGridItemsWithSearch for its IN list.
                SelectedGridItemsWithSearchData(cmnService.J_GenerateDataGridViewSelectedId(grdvDescription));

                string strFormNo = "";
                // Only the text between the first "(" and the first ")" of each checked item is
                // used. For example, "Something (24Q)" has "(" at 10 and ")" at 14, so
                // Substring(11, 3) gives 24Q, which is added as '24Q',. Items without both
                // brackets in that order are skipped.
                foreach (int i in clbListBox1.CheckedIndices)
                {
                    string item = clbListBox1.Items[i].ToString();
                    int startIndex = item.IndexOf("(");
                    int endIndex = item.IndexOf(")");

                    if (startIndex >= 0 && endIndex > startIndex)
                    {
                        string str = item.Substring(startIndex + 1, endIndex - startIndex - 1);
                        strFormNo = strFormNo + "'" + str.Replace("'", "''") + "',";
                    }

                }
                // Drops the trailing comma, so '24Q','26Q', becomes '24Q','26Q' and can sit inside
                // IN (...). The same trimmed text later appears in the footer.
                if (cmnService.J_Right(strFormNo, 1) == ",") { strFormNo = cmnService.J_Mid(strFormNo, 0, strFormNo.Length - 1); }

                string strFormQtr = "";
                foreach (int value in clbListBox2.CheckedIndices)
                {
                    // Unlike the form list, quarter items are used whole, with quotes doubled, and
                    // wrapped as 'text',.
                    strFormQtr = strFormQtr + "'" + clbListBox2.Items[value].ToString().Replace("'", "''") + "',";
                }
                if (cmnService.J_Right(strFormQtr, 1) == ",") strFormQtr = cmnService.J_Mid(strFormQtr, 0, strFormQtr.Length - 1);

                // The same pairing as in the deductee report: the challan number falls back to the
                // transfer voucher number and the other way round.
                string[,] J_ArrFormat = {{TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".CHALLAN_NO = ''", "F", TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".TRANSFER_VOUCHER_NO", "F" },
                                         { TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".TRANSFER_VOUCHER_NO = ''", "F", TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".CHALLAN_NO", "F" }};

                // Remarks rows: BOOK_ENTRY = 1 gives BE, TOT_TAX = 0 gives NIL, and BOOK_ENTRY > 1
                // gives an empty text. J_ElsePart.YES is passed with this array where it is used
                // below.
                string[,] J_ArrFormatText = {{ TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".BOOK_ENTRY = 1 ", "F", "BE", "T" },
                                        { TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".TOT_TAX    = 0 ", "F", "NIL", "T" },
                                        { TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".BOOK_ENTRY > 1 ", "F", "", "T" }};

                // The nested parentheses group each join with the one before it. Section is the
                // only LEFT JOIN, so a challan with no matching section row still appears, with
                // empty section columns. Basic info, company and assessment must all match. Only
                // challans whose form and quarter are in the checked lists are kept.
                strQueryString = "SELECT " + TDSMAN.Classes.TDSMAN.T_tblMST_COMPANY + ".COMPANY_ID          AS COMPANY_ID," +
                                "       " + TDSMAN.Classes.TDSMAN.T_tblMST_COMPANY + ".COMPANY_NAME        AS COMPANY_NAME," +
                                "       " + TDSMAN.Classes.TDSMAN.T_tblMST_COMPANY + ".TAN_NO              AS TAN_NO," +
                                "       " + TDSMAN.Classes.TDSMAN.T_tblMST_ASSESSMENT + ".FA_YEAR          AS FA_YEAR," +
                                "       " + TDSMAN.Classes.TDSMAN.T_tblMST_ASSESSMENT + ".ASST_ID          AS ASST_ID," +
                                "       " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".CHALLAN_ID          AS CHALLAN_ID," +
                                "       " + TDSMAN.Classes.TDSMAN.T_tblTRN_BASIC_INFO + ".FORM_NO          AS FORM_NO," +
                                "       " + TDSMAN.Classes.TDSMAN.T_tblTRN_BASIC_INFO + ".QTR              AS QTR," +
                                "       " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".DEPOSIT_DATE        AS DEPOSIT_DATE," +
                                "       " + TDSMAN.Classes.TDSMAN.T_tblMST_SECTION + ".SECTION_ID          AS SECTION_ID," +
                                "       " + TDSMAN.Classes.TDSMAN.T_tblMST_SECTION + ".SECTION_NO          AS SECTION_NO," +
                                "       " + TDSMAN.Classes.TDSMAN.T_tblMST_SECTION + ".SECTION_DESCRIPTION AS SECTION_DESCRIPTION," +
                                "       " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".BSR_CODE            AS BSR_CODE," +
                                "       " + cmnService.J_SQLDBFormat(J_ArrFormat, J_SQLColFormat.Case_End) + " AS CHALLAN_NO," +
                                "       " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".TDS                 AS TDS," +
                                "       " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".SURCHARGE           AS SURCHARGE," +
                                "       " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".EDUCATION_CESS      AS EDUCATION_CESS," +
                                "       " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".OTHERS              AS OTHERS," +
                                "       " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".INTEREST            AS INTEREST," +
                                "       " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".TOT_TAX             AS TOT_TAX," +
                                "       " + cmnService.J_SQLDBFormat(J_ArrFormatText, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS REMARKS" +
                                "        FROM   ((((" + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + " INNER JOIN " + TDSMAN.Classes.TDSMAN.T_tblTRN_BASIC_INFO +
                                "                     ON " + TDSMAN.Classes.TDSMAN.T_tblTRN_BASIC_INFO + ".BASIC_INFO_ID = " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".BASIC_INFO_ID)" +
                                "                     LEFT JOIN " + TDSMAN.Classes.TDSMAN.T_tblMST_SECTION +
                                "                     ON " + TDSMAN.Classes.TDSMAN.T_tblMST_SECTION + ".SECTION_ID       = " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".SECTION_ID)" +
                                "                     INNER JOIN " + TDSMAN.Classes.TDSMAN.T_tblMST_COMPANY +
                                "                     ON " + TDSMAN.Classes.TDSMAN.T_tblTRN_BASIC_INFO + ".COMPANY_ID    = " + TDSMAN.Classes.TDSMAN.T_tblMST_COMPANY + ".COMPANY_ID)" +
                                "                     INNER JOIN " + TDSMAN.Classes.TDSMAN.T_tblMST_ASSESSMENT +
                                "                     ON " + TDSMAN.Classes.TDSMAN.T_tblTRN_BASIC_INFO + ".ASST_ID       = " + TDSMAN.Classes.TDSMAN.T_tblMST_ASSESSMENT + ".ASST_ID)" +
                                "        WHERE  " + TDSMAN.Classes.TDSMAN.T_tblTRN_BASIC_INFO + ".COMPANY_ID    = " + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) +
                                "        AND    " + TDSMAN.Classes.TDSMAN.T_tblTRN_BASIC_INFO + ".ASST_ID       = " + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) +
                                "        AND    " + TDSMAN.Classes.TDSMAN.T_tblTRN_BASIC_INFO + ".QTR           IN (" + strFormQtr + ")" +
                                "        AND    " + TDSMAN.Classes.TDSMAN.T_tblTRN_BASIC_INFO + ".FORM_NO       IN (" + strFormNo + ") ";

                // The section filter is added only when the item data of the selected year is
                // below 9. Otherwise challans from every section pass.
                if (Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) < 9) strQueryString = strQueryString + "AND " + TDSMAN.Classes.TDSMAN.T_tblMST_SECTION + ".SECTION_ID IN (" + strSelectedGridItemsWithSearch + ") ";
                // cmbCombo3 chooses the challan type. Bank Challan means not a book entry and tax
                // above zero, Book Entry means BOOK_ENTRY = 1, and NIL Challan means zero total
                // tax. Any other text adds no filter.
                if (cmbCombo3.Text == "Bank Challan") strQueryString = strQueryString + "AND " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".BOOK_ENTRY = 0 AND " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".TOT_TAX    > 0 ";
                else if (cmbCombo3.Text == "Book Entry") strQueryString = strQueryString + "AND " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".BOOK_ENTRY = 1 ";
                else if (cmbCombo3.Text == "NIL Challan") strQueryString = strQueryString + "AND " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".TOT_TAX = 0 ";
                // Index 0 of the BSR combo adds no filter. Any later item limits the rows to that
                // exact BSR code.
                if (cmbComparisonCombo1.SelectedIndex > 0) strQueryString = strQueryString + " AND " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".BSR_CODE ='" + cmbComparisonCombo1.Text.Replace("'", "''") + "'";
                if (cmbComparisonCombo2.Text == "Equal to")
                {
                    if (string.IsNullOrEmpty(txtComparisonTextBox2.Text.Trim())) txtComparisonTextBox2.Text = "0.00";
                    strQueryString = strQueryString + "AND " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".TOT_TAX =  " + Convert.ToDouble(txtComparisonTextBox2.Text) + "";
                }
                else if (cmbComparisonCombo2.Text == "Greater Than")
                {
                    // Same defaulting as above. This option keeps only challans whose total tax is
                    // strictly above the entered amount.
                    if (string.IsNullOrEmpty(txtComparisonTextBox2.Text.Trim())) txtComparisonTextBox2.Text = "0.00";
                    strQueryString = strQueryString + "AND " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".TOT_TAX >  " + Convert.ToDouble(txtComparisonTextBox2.Text) + "";
                }
                else if (cmbComparisonCombo2.Text == "Less than")
                {
                    // Same defaulting again. This option keeps totals strictly below the amount.
                    // Any other comparison text adds no amount filter.
                    if (string.IsNullOrEmpty(txtComparisonTextBox2.Text.Trim())) txtComparisonTextBox2.Text = "0.00";
                    strQueryString = strQueryString + "AND " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".TOT_TAX <  " + Convert.ToDouble(txtComparisonTextBox2.Text) + "";
                }


                // The chosen order is attached to the SELECT that feeds the INSERT. Each option
                // ends with CHALLAN_ID, so ties are ordered by challan.
                if (rbnSort1.Checked) strQueryString = strQueryString + " ORDER BY " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".DEPOSIT_DATE, " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".CHALLAN_ID";
                else if (rbnSort2.Checked) strQueryString = strQueryString + " ORDER BY " + TDSMAN.Classes.TDSMAN.T_tblTRN_BASIC_INFO + ".FORM_NO, " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".CHALLAN_ID";
                else if (rbnSort3.Checked) strQueryString = strQueryString + " ORDER BY " + TDSMAN.Classes.TDSMAN.T_tblTRN_BASIC_INFO + ".QTR, " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".CHALLAN_ID";
                else if (rbnSort4.Checked) strQueryString = strQueryString + " ORDER BY " + TDSMAN.Classes.TDSMAN.T_tblMST_SECTION + ".SECTION_NO, " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + ".CHALLAN_ID";

                dmlService.J_BeginTransaction();

                // The column list must match the select list of strQueryString position for
                // position. LATE_FEE and NOTE_SYMBOL are not filled here.
                strSQL = "INSERT INTO " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + "( COMPANY_ID,  COMPANY_NAME,  TAN_NO,  FA_YEAR,  ASST_ID,  CHALLAN_ID,  FORM_NO,  QTR,  DEPOSIT_DATE,  SECTION_ID,  SECTION_NO,  SECTION_DESCRIPTION,  BSR_CODE,  CHALLAN_NO,  TDS,  SURCHARGE,  EDUCATION_CESS,  OTHERS,  INTEREST,  TOT_TAX,  REMARKS ) ";

                strSQL = strSQL + strQueryString;
                // If the insert reports failure, the method returns at once, before the commit,
                // the duplicate handling and the preview.
                if (!dmlService.J_ExecSql(strSQL))
                {
                    return;
                }
                dmlService.J_Commit();

                dmlService.J_BeginTransaction();

                // Keeps one row for each group of CHALLAN_NO, BSR_CODE, DEPOSIT_DATE and TOT_TAX,
                // namely the one with the lowest id. For example, rows 4, 7 and 9 with equal
                // values leave only row 4.
                strSQL = "DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + @"
                          WHERE CHALLAN_DETAILS_REPORT_ID NOT IN
                                (SELECT   MIN(CHALLAN_DETAILS_REPORT_ID) 
                                FROM  " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + @"  
                                GROUP BY CHALLAN_NO, 
                                         BSR_CODE,
                                         DEPOSIT_DATE,  
                                         TOT_TAX)";

                // A failed delete also ends the method before the commit and the preview.
                if (!dmlService.J_ExecSql(strSQL))
                {
                    return;
                }
                dmlService.J_Commit();

                // The inner query groups the whole challan table, with no company, year or form
                // filter, by the computed challan number, BSR code, date and total tax. It keeps
                // the groups that occur more than once, then returns the CHALLAN_ID of each staged
                // row that matches such a group.
                strSQL = @" SELECT " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + ".CHALLAN_ID  FROM   " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + @"
                            INNER JOIN 
                            (SELECT  " + cmnService.J_SQLDBFormat(J_ArrFormat, J_SQLColFormat.Case_End) + @" AS CHALLAN_NO,
                                     BSR_CODE,
                                     DEPOSIT_DATE,
                                     TOT_TAX
                            FROM     " + TDSMAN.Classes.TDSMAN.T_tblTRN_CHALLAN + @"
                            GROUP BY " + cmnService.J_SQLDBFormat(J_ArrFormat, J_SQLColFormat.Case_End) + @",
                                     BSR_CODE,
                                     DEPOSIT_DATE,
                                     TOT_TAX
                            HAVING   COUNT(*) > 1) AS CHALLAN
                            ON      CHALLAN.CHALLAN_NO   = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + @".CHALLAN_NO
                            AND     CHALLAN.BSR_CODE     = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + @".BSR_CODE
                            AND     CHALLAN.DEPOSIT_DATE = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + @".DEPOSIT_DATE
                            AND     CHALLAN.TOT_TAX      = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + ".TOT_TAX";

                // Each returned CHALLAN_ID is marked with *** in NOTE_SYMBOL, one transaction per
                // row. Challans that are not marked keep whatever NOTE_SYMBOL the table gives
                // them.
                DataSet dsdata = new DataSet();
                dsdata = dmlService.J_ExecSqlReturnDataSet(strSQL);
                for (Int32 intCnt = 0; intCnt <= dsdata.Tables[0].Rows.Count - 1; intCnt++)
                {
                    dmlService.J_BeginTransaction();
                    strSQL = @" UPDATE " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + @"
                               SET    NOTE_SYMBOL = '***'
                               WHERE  CHALLAN_ID  = " + Convert.ToInt32(dsdata.Tables[0].Rows[intCnt]["CHALLAN_ID"].ToString()) + "";
                    dmlService.J_ExecSql(strSQL);
                    dmlService.J_Commit();
                }
                // The marks are already written, so the lookup result is no longer needed once the
                // loop ends.
                dsdata.Dispose();

                // The report reads the staged rows as they now stand: already filtered, cut down
                // and marked. This query has no ORDER BY.
                strQueryString = @"SELECT COMPANY_ID,          
                                          COMPANY_NAME,      
                                          TAN_NO,              
                                          FA_YEAR,  
                                          ASST_ID,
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
                                          NOTE_SYMBOL
                                   FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY;

                // The amount comparison appears in the footer only while the amount box is
                // enabled. Otherwise that footer text stays empty.
                string strFooterSelectedTotalAmountComparision = "";
                if (txtComparisonTextBox2.Enabled)
                {
                    strFooterSelectedTotalAmountComparision = "Total Amount : " + cmbComparisonCombo2.Text + " - " + txtComparisonTextBox2.Text;
                }

                // Assumes the company combo text ends in a 10-character TAN in brackets. For
                // "Alpha Co (ABC0123456)", dropping the last 12 characters leaves "Alpha Co ".
                // Right(11) gives "ABC0123456)", and Left(10) of that gives ABC0123456.
                string[,] J_ArrTextObject = {{"HeaderCompanyName",cmnService.J_Left(cmbCombo1.Text,cmbCombo1.Text.Length - 12)},
                {"HeaderTANFaYear","TAN : " + cmnService.J_Left(cmnService.J_Right(cmbCombo1.Text,11),10) + " Tax Year : " + cmbCombo2.Text },
                {"HeaderReportCD","Challan Query Report"},
                {"FooterSelectedForm","Form No. : " + strFormNo },
                {"FooterSelectedQtr","Quarter : " + strFormQtr },
                {"FooterSelectedBSR","BSR Code Selected : " + cmbComparisonCombo1.Text },
                {"FooterSelectedTotalAmountComparision",strFooterSelectedTotalAmountComparision},
                {"FooterSelectedSection","Section Selected : " + TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription,2) }};

                
                // The report file path is relative and starts with a backslash. The staged SELECT
                // is passed together with the dataset name DataSet1 and the header and footer
                // texts.
                J_PreviewReportRDLC("\\Reports\\crChallanWiseQueryReport.rdlc", "DataSet1", strQueryString, J_ArrTextObject);
                // Empties the table of selected grid items once the preview call returns.
                dmlService.J_BeginTransaction();
                dmlService.J_ExecSql("DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + "");
                dmlService.J_Commit();

                // Empties the staging table again, so no report rows stay behind after the
                // preview.
                dmlService.J_BeginTransaction();
                strSQL = "DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY;
                dmlService.J_ExecSql(strSQL);
                dmlService.J_Commit();
            }
            catch (Exception ex)
            {
                // Failures at any stage show only the message. Tables and rows from stages already
                // committed stay as they were.
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
