/*
 * Builds and previews a challan query report: it fills a temporary table from TRN_CHALLAN and
 * related masters using the dialog's company, assessment, form, quarter, section, challan-type,
 * BSR code and amount filters. It then prunes duplicate rows from that table, marks challans whose
 * key repeats in TRN_CHALLAN with '***', and passes a SELECT over the table to the Crystal report.
 * The steps must run in this order, because the report query reads only the temp table. That table
 * is emptied at the start and again after the preview, and each step commits its own transaction.
 * The method works through the shared strSQL and strQueryString fields and the dmlService,
 * cmnService and rptService helpers of the partial RptDialog form.
 */
using CrystalDecisions.CrystalReports.Engine;
using ZALVINOR.VB;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Windows.Forms;
using TDSMAN.Classes;
using TDSMAN.Reports.Transaction;
namespace TDSMAN.FormRpt
{
	public partial class RptDialog : Form
	{	
		/// <summary>
		/// Runs the whole report from filter collection to cleanup; any exception is caught and
		/// shown to the user through J_UserMessage.
		/// </summary>
		private void PrintChallanWiseQueryReport()
		{
			try
			{
                // Creates the temp table on first use; on later runs it already exists and is only
                // emptied, so rows left by an earlier run that failed part way are cleared here.
                if (!dmlService.J_IsDatabaseObjectExist(TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY))
                {
                    dmlService.J_BeginTransaction();
                    // CHALLAN_DETAILS_REPORT_ID is an identity column, and the de-duplication step
                    // later relies on it to pick one surviving row per key. LATE_FEE and
                    // NOTE_SYMBOL are filled by no later insert, so they start from the column
                    // defaults.
                    strSQL = "CREATE TABLE " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + "(                 " + cmnService.J_GetDataType("CHALLAN_DETAILS_REPORT_ID", J_Identity.YES) + ",                 " + cmnService.J_GetDataType("COMPANY_ID", J_ColumnType.Long, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("COMPANY_NAME", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("TAN_NO", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("FA_YEAR", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("CHALLAN_ID", J_ColumnType.Long, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("FORM_NO", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("QTR", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("DEPOSIT_DATE", J_ColumnType.DateTime, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("SECTION_ID", J_ColumnType.Long, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("SECTION_NO", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("SECTION_DESCRIPTION", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("BSR_CODE", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("CHALLAN_NO", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("TDS", J_ColumnType.Double, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("SURCHARGE", J_ColumnType.Double, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("EDUCATION_CESS", J_ColumnType.Double, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("OTHERS", J_ColumnType.Double, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("INTEREST", J_ColumnType.Double, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("TOT_TAX", J_ColumnType.Double, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("LATE_FEE", J_ColumnType.Double, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("REMARKS", J_ColumnType.String, 255, J_DefaultValue.YES) + ",                 " + cmnService.J_GetDataType("NOTE_SYMBOL", J_ColumnType.String, 255, J_DefaultValue.YES) + ")";
                    dmlService.J_ExecSql(strSQL);
                    dmlService.J_Commit();
                }
                else
                {
                    dmlService.J_BeginTransaction();
                    strSQL = "DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY;
                    dmlService.J_ExecSql(strSQL);
                    dmlService.J_Commit();
                }
				
                // Passes the ids selected in grdvDescription to SelectedGridItemsWithSearchData;
                // the section filter below reads strSelectedGridItemsWithSearch after this call.
                SelectedGridItemsWithSearchData(cmnService.J_GenerateDataGridViewSelectedId(grdvDescription));
				// Builds a quoted, comma-separated list for the SQL IN clause from the checked
				// forms; with items A and B checked it becomes "'A','B',". When nothing is checked
				// it stays empty.
				string strSelectedForms = "";
				foreach (int index in clbListBox1.CheckedIndices)
				{
					strSelectedForms = strSelectedForms + "'" + clbListBox1.Items[index] + "',";
				}
				// CompareString with TextCompare false is a binary comparison that returns 0 on a
				// match, so a trailing comma is cut: "'A','B'," becomes "'A','B'".
				if (Operators.CompareString(cmnService.J_Right(strSelectedForms, 1), ",", TextCompare: false) == 0)
				{
					strSelectedForms = cmnService.J_Mid(strSelectedForms, 0, strSelectedForms.Length - 1);
				}
				// Builds the checked quarters into a quoted list in the same way as the forms.
				string strSelectedQuarters = "";
				foreach (int index in clbListBox2.CheckedIndices)
				{
					strSelectedQuarters = strSelectedQuarters + "'" + clbListBox2.Items[index] + "',";
				}
				if (Operators.CompareString(cmnService.J_Right(strSelectedQuarters, 1), ",", TextCompare: false) == 0)
				{
					strSelectedQuarters = cmnService.J_Mid(strSelectedQuarters, 0, strSelectedQuarters.Length - 1);
				}
				// Rows for J_SQLDBFormat that choose the displayed challan number: each row tests
				// one of CHALLAN_NO or TRANSFER_VOUCHER_NO for '' and names the other column. The
				// same array is reused in the duplicate query so that both queries compare the
				// same derived value.
				string[,] challanNoElements = new string[,]
				{
					{
						"TRN_CHALLAN.CHALLAN_NO = ''",
						"F",
						"TRN_CHALLAN.TRANSFER_VOUCHER_NO",
						"F"
					},
					{
						"TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''",
						"F",
						"TRN_CHALLAN.CHALLAN_NO",
						"F"
					}
				};
				// Rows for the REMARKS column, built with J_ElsePart.YES: a BOOK_ENTRY of 1 gives
				// "BE", a TOT_TAX of 0 gives "NIL", and a BOOK_ENTRY above 1 gives an empty
				// string.
				string[,] remarksElements = new string[,]
				{
					{
						"TRN_CHALLAN.BOOK_ENTRY = 1 ",
						"F",
						"BE",
						"T"
					},
					{
						"TRN_CHALLAN.TOT_TAX    = 0 ",
						"F",
						"NIL",
						"T"
					},
					{
						"TRN_CHALLAN.BOOK_ENTRY > 1 ",
						"F",
						"",
						"T"
					}
				};
				// The main SELECT. Its column order must match the INSERT column list built later,
				// because the two are joined positionally. The LEFT JOIN keeps challans that have
				// no section. Company and assessment ids come from the item data of cmbCombo1 and
				// cmbCombo2 at their selected index.
				strQueryString = "SELECT MST_COMPANY.COMPANY_ID          AS COMPANY_ID,                    MST_COMPANY.COMPANY_NAME        AS COMPANY_NAME,                    MST_COMPANY.TAN_NO              AS TAN_NO,                    MST_ASSESSMENT.FA_YEAR          AS FA_YEAR,                    TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,                    TRN_BASIC_INFO.FORM_NO          AS FORM_NO,                    TRN_BASIC_INFO.QTR              AS QTR,                    TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,                    MST_SECTION.SECTION_ID          AS SECTION_ID,                    MST_SECTION.SECTION_NO          AS SECTION_NO,                    MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION,                    TRN_CHALLAN.BSR_CODE            AS BSR_CODE,                  " + cmnService.J_SQLDBFormat(challanNoElements, J_SQLColFormat.Case_End) + " AS CHALLAN_NO,                    TRN_CHALLAN.TDS                 AS TDS,                    TRN_CHALLAN.SURCHARGE           AS SURCHARGE,                    TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS,                    TRN_CHALLAN.OTHERS              AS OTHERS,                    TRN_CHALLAN.INTEREST            AS INTEREST,                    TRN_CHALLAN.TOT_TAX             AS TOT_TAX,                  " + cmnService.J_SQLDBFormat(remarksElements, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS REMARKS              FROM   ((((TRN_CHALLAN INNER JOIN TRN_BASIC_INFO                     ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID)                     LEFT JOIN MST_SECTION                     ON MST_SECTION.SECTION_ID       = TRN_CHALLAN.SECTION_ID)                     INNER JOIN MST_COMPANY                     ON TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID)                     INNER JOIN MST_ASSESSMENT                     ON TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID)              WHERE  TRN_BASIC_INFO.COMPANY_ID    = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)cmbCombo1, cmbCombo1.SelectedIndex)) + "              AND    TRN_BASIC_INFO.ASST_ID       = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)cmbCombo2, cmbCombo2.SelectedIndex)) + "              AND    TRN_BASIC_INFO.QTR           IN (" + strSelectedQuarters + ")              AND    TRN_BASIC_INFO.FORM_NO       IN (" + strSelectedForms + ") ";
				// The section filter is added only when the assessment item data is below 9; for
				// other values, rows from every section pass.
				if (Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData((Control)cmbCombo2, cmbCombo2.SelectedIndex)) < 9)
				{
					strQueryString = strQueryString + "AND MST_SECTION.SECTION_ID IN (" + strSelectedGridItemsWithSearch + ") ";
				}
				// Challan type filter. "Bank Challan" keeps non-book-entry challans with tax above
				// zero. "Book Entry" keeps BOOK_ENTRY = 1, and "NIL Challan" keeps TOT_TAX = 0.
				// Any other text adds no condition.
				if (Operators.CompareString(cmbCombo3.Text, "Bank Challan", TextCompare: false) == 0)
				{
					strQueryString += "AND TRN_CHALLAN.BOOK_ENTRY = 0 AND TRN_CHALLAN.TOT_TAX    > 0 ";
				}
				else if (Operators.CompareString(cmbCombo3.Text, "Book Entry", TextCompare: false) == 0)
				{
					strQueryString += "AND TRN_CHALLAN.BOOK_ENTRY = 1 ";
				}
				else if (Operators.CompareString(cmbCombo3.Text, "NIL Challan", TextCompare: false) == 0)
				{
					strQueryString += "AND TRN_CHALLAN.TOT_TAX = 0 ";
				}
				// Index 0 of the BSR combo adds no filter. Any other selection is quoted, with
				// single quotes doubled.
				if (cmbComparisonCombo1.SelectedIndex > 0)
				{
					strQueryString = strQueryString + " AND TRN_CHALLAN.BSR_CODE ='" + cmbComparisonCombo1.Text.Replace("'", "''") + "'";
				}
				if (Operators.CompareString(cmbComparisonCombo2.Text, "Equal to", TextCompare: false) == 0)
				{
					if (string.IsNullOrEmpty(txtComparisonTextBox2.Text.Trim()))
					{
						txtComparisonTextBox2.Text = "0.00";
					}
					strQueryString = strQueryString + "AND TRN_CHALLAN.TOT_TAX =  " + Convert.ToDouble(txtComparisonTextBox2.Text);
				}
				else if (Operators.CompareString(cmbComparisonCombo2.Text, "Greater Than", TextCompare: false) == 0)
				{
					if (string.IsNullOrEmpty(txtComparisonTextBox2.Text.Trim()))
					{
						txtComparisonTextBox2.Text = "0.00";
					}
					strQueryString = strQueryString + "AND TRN_CHALLAN.TOT_TAX >  " + Convert.ToDouble(txtComparisonTextBox2.Text);
				}
				else if (Operators.CompareString(cmbComparisonCombo2.Text, "Less than", TextCompare: false) == 0)
				{
					if (string.IsNullOrEmpty(txtComparisonTextBox2.Text.Trim()))
					{
						txtComparisonTextBox2.Text = "0.00";
					}
					strQueryString = strQueryString + "AND TRN_CHALLAN.TOT_TAX <  " + Convert.ToDouble(txtComparisonTextBox2.Text);
				}
				// The sort follows whichever radio button is checked, with CHALLAN_ID as a
				// tiebreak. If none is checked, no ORDER BY is added.
				if (rbnSort1.Checked)
				{
					strQueryString += " ORDER BY TRN_CHALLAN.DEPOSIT_DATE, TRN_CHALLAN.CHALLAN_ID";
				}
				else if (rbnSort2.Checked)
				{
					strQueryString += " ORDER BY TRN_BASIC_INFO.FORM_NO, TRN_CHALLAN.CHALLAN_ID";
				}
				else if (rbnSort3.Checked)
				{
					strQueryString += " ORDER BY TRN_BASIC_INFO.QTR, TRN_CHALLAN.CHALLAN_ID";
				}
				else if (rbnSort4.Checked)
				{
					strQueryString += " ORDER BY MST_SECTION.SECTION_NO, TRN_CHALLAN.CHALLAN_ID";
				}
                dmlService.J_BeginTransaction();
                // Prefixes the SELECT with an INSERT into the temp table; LATE_FEE and NOTE_SYMBOL
                // are left out of the list.
                strSQL = "INSERT INTO " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + "( COMPANY_ID,  COMPANY_NAME,  TAN_NO,  FA_YEAR,  CHALLAN_ID,  FORM_NO,  QTR,  DEPOSIT_DATE,  SECTION_ID,  SECTION_NO,  SECTION_DESCRIPTION,  BSR_CODE,  CHALLAN_NO,  TDS,  SURCHARGE,  EDUCATION_CESS,  OTHERS,  INTEREST,  TOT_TAX,  REMARKS ) ";
                strSQL += strQueryString;
                // If the insert fails, the method returns before the commit, and the later steps
                // and the preview do not run.
                if (!dmlService.J_ExecSql(strSQL))
				{
					return;
				}
				dmlService.J_Commit();
				dmlService.J_BeginTransaction();
                // Keeps only the row with the lowest CHALLAN_DETAILS_REPORT_ID for each
                // CHALLAN_NO, BSR_CODE, DEPOSIT_DATE and TOT_TAX. For example, if ids 4, 7 and 9
                // share a key, rows 7 and 9 are deleted and 4 stays.
                strSQL = "DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + "\r\n                          WHERE CHALLAN_DETAILS_REPORT_ID NOT IN\r\n                                (SELECT   MIN(CHALLAN_DETAILS_REPORT_ID) \r\n                                FROM  " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + "  \r\n                                GROUP BY CHALLAN_NO, \r\n                                         BSR_CODE,\r\n                                         DEPOSIT_DATE,  \r\n                                         TOT_TAX)";
                if (!dmlService.J_ExecSql(strSQL))
				{
					return;
				}
				dmlService.J_Commit();
                // Finds temp rows whose key appears more than once in TRN_CHALLAN. The grouping
                // runs over the whole TRN_CHALLAN table, not only the filtered rows, so a match
                // can come from another company or year. Because the rows were pruned above, the
                // temp table no longer shows these repeats, and the flag is what marks them.
                strSQL = " SELECT " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + ".CHALLAN_ID  FROM   " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + "\r\n                            INNER JOIN \r\n                            (SELECT  " + cmnService.J_SQLDBFormat(challanNoElements, J_SQLColFormat.Case_End) + " AS CHALLAN_NO,\r\n                                     BSR_CODE,\r\n                                     DEPOSIT_DATE,\r\n                                     TOT_TAX\r\n                            FROM     TRN_CHALLAN\r\n                            GROUP BY " + cmnService.J_SQLDBFormat(challanNoElements, J_SQLColFormat.Case_End) + ",\r\n                                     BSR_CODE,\r\n                                     DEPOSIT_DATE,\r\n                                     TOT_TAX\r\n                            HAVING   COUNT(*) > 1) AS CHALLAN\r\n                            ON      CHALLAN.CHALLAN_NO   = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + ".CHALLAN_NO\r\n                            AND     CHALLAN.BSR_CODE     = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + ".BSR_CODE\r\n                            AND     CHALLAN.DEPOSIT_DATE = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + ".DEPOSIT_DATE\r\n                            AND     CHALLAN.TOT_TAX      = " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + ".TOT_TAX";
				DataSet sqlresults = new DataSet();
				sqlresults = dmlService.J_ExecSqlReturnDataSet(strSQL);
				int lastRowIndex = sqlresults.Tables[0].Rows.Count - 1;
				// Sets NOTE_SYMBOL to '***' on each matched row, one transaction per CHALLAN_ID;
				// when no rows match, the loop does nothing.
				for (int i = 0; i <= lastRowIndex; i++)
				{
					dmlService.J_BeginTransaction();
                    strSQL = " UPDATE " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY + "\r\n                               SET    NOTE_SYMBOL = '***'\r\n                               WHERE  CHALLAN_ID  = " + Convert.ToInt32(sqlresults.Tables[0].Rows[i]["CHALLAN_ID"].ToString());
					dmlService.J_ExecSql(strSQL);
					dmlService.J_Commit();
				}
				sqlresults.Dispose();
				// The report reads from the temp table only, which now holds the pruned and
				// flagged rows, including LATE_FEE and NOTE_SYMBOL.
				strQueryString = "SELECT COMPANY_ID,          \r\n                                          COMPANY_NAME,      \r\n                                          TAN_NO,              \r\n                                          FA_YEAR,          \r\n                                          CHALLAN_ID,        \r\n                                          FORM_NO,         \r\n                                          QTR,              \r\n                                          DEPOSIT_DATE,        \r\n                                          SECTION_ID,          \r\n                                          SECTION_NO,         \r\n                                          SECTION_DESCRIPTION, \r\n                                          BSR_CODE,           \r\n                                          CHALLAN_NO,\r\n                                          TDS,\r\n                                          SURCHARGE,\r\n                                          EDUCATION_CESS,\r\n                                          OTHERS,\r\n                                          INTEREST,\r\n                                          TOT_TAX,\r\n                                          LATE_FEE,\r\n                                          REMARKS,\r\n                                          NOTE_SYMBOL\r\n                                   FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY;
				crChallanWiseQueryReport crChallanWiseQueryReport = new crChallanWiseQueryReport();
				rptcls = crChallanWiseQueryReport;
				// Quotes are stripped for display, so the header reads "Form No. : A,B".
				strSelectedForms = strSelectedForms.Replace("'", "");
				// Header text objects are looked up by name in section index 2 of the report
				// definition; a name that is not in that section makes the lookup fail, and the
				// catch block reports the error.
				TextObject textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormSelected"];
				textObject.Text = "Form No. : " + strSelectedForms;
				strSelectedQuarters = strSelectedQuarters.Replace("'", "");
				textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtQtrSelected"];
				textObject.Text = "Quarter : " + strSelectedQuarters;
                textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtBSRCodeSelected"];
                textObject.Text = "BSR Code Selected : " + cmbComparisonCombo1.Text;
				// The amount line is set only while the amount box is enabled; otherwise the
				// report keeps that text object's design-time content.
				if (txtComparisonTextBox2.Enabled)
				{
					textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtTotalAmountComparison"];
					textObject.Text = "Total Amount : " + cmbComparisonCombo2.Text + " - " + txtComparisonTextBox2.Text;
				}
				textObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtSectionSelected"];
				// Shows the selected section descriptions, taken from column 2 of grdvDescription.
				textObject.Text = "Section Selected : " + TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription, 2);
				string[,] j_TextBoxArray = new string[1, 2]
				{
					{
						"txtReportTitle",
						"Challan Query Report"
					}
				};
				// Passes the report, this form as owner, the temp-table SELECT and the title pair
				// to the preview.
				rptService.J_PreviewReport(ref rptcls, this, strQueryString, j_TextBoxArray);
				// Cleanup runs after the preview returns and clears both the selected-grid-items
				// temp table and the report temp table.
				dmlService.J_BeginTransaction();
                dmlService.J_ExecSql("DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
				dmlService.J_Commit();
				dmlService.J_BeginTransaction();
                strSQL = "DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY;
                dmlService.J_ExecSql(strSQL);
				dmlService.J_Commit();
			}
			catch (Exception ex)
			{
				// Only the exception message is shown. Rows already written stay in the temp table
				// until the next run empties it at the start.
				cmnService.J_UserMessage(ex.Message);
			}
		}
	}
}
