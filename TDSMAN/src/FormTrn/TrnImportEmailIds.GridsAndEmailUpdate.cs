/*
 * Reports and applies the results of importing party email IDs into the employee or deductee
 * masters. After an import fills the temporary party table, the LOAD_IMPORT_INTERFACE methods
 * check the temporary error table: when it is empty they switch to the matching tab and show
 * counts, and when it is not, the errors can be written into the workbook or into an .htm file
 * beside it. The grid loaders join imported rows to master rows by PAN, and the UPDATE methods
 * copy the Excel email of each ticked grid row into the master table. The template builders create
 * a blank workbook with three header cells. The strSQL, strQuery and strOrderBy fields are shared
 * scratch text that each method overwrites before use.
 */
using System;
using System.Data;
using Microsoft.Office;
using Microsoft.Office.Interop.Excel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.Compatibility;
using Microsoft.VisualBasic.Compatibility.VB6;
using TDSMAN.FormGen;
using TDSMAN.Classes;
using TDSMAN.FormMst;
using System.Data.SqlClient;

namespace TDSMAN.FormTrn
{
	public partial class TrnImportEmailIds : TDSMAN.FormGen.GenForm
	{
		
		
		/// <summary>
		/// Sweeps the folder that holds FilePath and deletes files ending in .TMP, matched in any
		/// letter case, but only when cmnService reports no process holding them open. Any
		/// exception ends the sweep without a message.
		/// </summary>
		private void Delete_TMP_Files(string FilePath)
		{
			try
			{
				foreach (string item in Directory.GetFiles(Path.GetDirectoryName(FilePath)))
				{
					if (!cmnService.J_IsProcessOpen(Path.Combine(Path.GetDirectoryName(FilePath), Convert.ToString(item))))
					{
						if (item.ToUpper().EndsWith(".TMP"))
						{
							File.Delete(item);
						}
					}
				}
			}
			catch
			{
			
			}
		}
		
		/// <summary>
		/// Writes the validation errors into the active sheet of an existing workbook and saves it
		/// in place. KILL_EXCEL runs first, and if it returns false nothing is opened.
		/// </summary>
		private bool WRITE_ERROR_WORKSHEET(string ExcelFilePath)
		{
			IDataReader dataReader = null;
			// Row cursor for column B. The heading "Error Validations" sits in B2, and the first
			// record adds 2, so the section title lands in B7 and the first error in B8.
			long lngRowCnt = 5L;
			string strSheetName = "Employee Master";
			int intSheetCnt = 0;
			try
			{
				if (!KILL_EXCEL())
				{
					return false;
				}
				string text = ExcelFilePath;
				object value = Type.Missing;
				Microsoft.Office.Interop.Excel.Application application = new Microsoft.Office.Interop.Excel.Application();
				if (application == null)
				{
					return false;
				}
				// Turning alerts off lets Save and Close run without Excel asking the user
				// anything.
				application.DisplayAlerts = false;
				Microsoft.Office.Interop.Excel.Workbooks workbooks = application.Workbooks;
				Microsoft.Office.Interop.Excel.Workbook newWorkbook = workbooks.Open(text, value, value, value, value, value, value, XlPlatform.xlWindows, value, value, value, value, value, value, value);
				Sheets sheets = newWorkbook.Worksheets;
				Worksheet sheet = (Worksheet)newWorkbook.ActiveSheet;
				sheet.Columns["B:B", Type.Missing].ColumnWidth = 150.0;
				sheet.Range["B2", Type.Missing].Value2 = "Error Validations";
				sheet.Range["B2", Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.Silver);
				sheet.Range["B2", Type.Missing].Font.Size = 15;
				// Errors come back grouped by sheet and, within a sheet, in the order they were
				// recorded.
				strSQL = "SELECT ERR_TYPE,            ERR_CELL,            ERR_COLUMN,            ERR_SHEET,            ERR_DESC      " +
				               "FROM   " + TDSMAN.Classes.TDSMAN.T_tblTEMP_ERR_VALIDATION + "      ORDER BY ERR_SHEET,            ERR_VALIDATION_ID";
				dataReader = dmlService.J_ExecSqlReturnReader(strSQL);
				if (dataReader == null)
				{
					dataReader.Close();
					dataReader.Dispose();
					return false;
				}
				while (dataReader.Read())
				{
					// Runs only for the first record, so a single "Employee Master" title is
					// written whatever ERR_SHEET holds.
					if (intSheetCnt == 0)
					{
						strSheetName = ((IDataRecord)dataReader)["ERR_SHEET"].ToString();
						lngRowCnt += 2;
						sheet.Range[("B" + lngRowCnt), Type.Missing].Value2 = "Employee Master";
						sheet.Range[("B" + lngRowCnt), Type.Missing].Interior.Color = ColorTranslator.ToOle(Color.PowderBlue);
						lngRowCnt++;
						intSheetCnt = 1;
					}
					// The column name is made readable before it is shown: PARTY_EMAIL_CELL
					// becomes "PARTY EMAIL CELL" after the underscores are replaced, then "PARTY
					// EMAIL " once CELL is removed.
					sheet.Range[("B" + lngRowCnt), Type.Missing].Value2 = "Cell : " + ((IDataRecord)dataReader)["ERR_CELL"].ToString() + " - [" + ((IDataRecord)dataReader)["ERR_COLUMN"].ToString().Replace("_", " ").Replace("CELL", "") + "] " + ((IDataRecord)dataReader)["ERR_TYPE"].ToString();
					sheet.Range[("B" + lngRowCnt), Type.Missing].Font.Color = ColorTranslator.ToOle(Color.Red);
					lngRowCnt++;
				}
				dataReader.Close();
				dataReader.Dispose();
				// The workbook is saved over the file it was opened from, then closed, and the
				// Excel instance is quit.
				newWorkbook.Save();
				((_Workbook)newWorkbook).Close(value, value, value);
				newWorkbook = null;
				workbooks = null;
				application.Quit();
				application = null;
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// Prepares the employee tab only when the import left no rows in the error table. It
		/// returns false when errors exist or when any query throws, and in that case the tabs are
		/// left unchanged.
		/// </summary>
		private bool LOAD_IMPORT_INTERFACE_EMPLOYEE()
		{
			try
			{
				if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_ERR_VALIDATION))) == 0)
				{
					blnOpenTabPage = true;
					// Once the employee tab is opened, the deductee choice is switched off, so one
					// import session serves only one master.
					rbnImportDeductee.Enabled = false;
					tbcEmailImport.SelectTab(tbpImportEmployee);
					lblExistingNoEmployee.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(EMPLOYEE_ID) AS UPDATE_EMPLOYEE FROM MST_EMPLOYEE WHERE COMPANY_ID = " + Convert.ToInt32(Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex))));
					// COUNT on a column counts only its non-null values. The Excel path counts
					// PARTY_ID and the CSV path counts SERIAL_NO, the column that each import
					// fills.
					if (rbnEmployeeExcel.Checked)
						lblEmployeeExcel.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(PARTY_ID) AS NEW_EMPLOYEE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_MST_PARTY));
					else
						lblEmployeeExcel.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(SERIAL_NO) AS NEW_EMPLOYEE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_MST_PARTY));
					txtCompany.Text = cmbCompany.Text;
					// The company ID stored here is read back by UPDATE_EMPLOYEE_EMAIL to limit
					// its updates to this company.
					lblCompanyID.Text = Convert.ToString(Convert.ToInt32(Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)));
					return true;
				}
				return false;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// Deductee counterpart of LOAD_IMPORT_INTERFACE_EMPLOYEE. It has no company count and
		/// stores no company ID.
		/// </summary>
		private bool LOAD_IMPORT_INTERFACE_DEDUCTEE()
		{
			try
			{
				if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_ERR_VALIDATION))) == 0)
				{
					blnOpenTabPage = true;
					rbnImportEmployee.Enabled = false;
					tbcEmailImport.SelectTab(tbpImportDeductee);
					if (rbnDeducteeExcel.Checked)
						lblDeducteeExcel.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(PARTY_ID) AS NEW_EMPLOYEE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_MST_PARTY));
					else
						lblDeducteeExcel.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(SERIAL_NO) AS NEW_EMPLOYEE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_MST_PARTY));
					return true;
				}
				return false;
			}
			catch
			{
				return false;
			}
		}
		
		private void LoadEmployeeMasterGrid()
		{
			// The inner join on PAN keeps only imported rows whose PAN already exists in
			// MST_EMPLOYEE. strUpper and strLower supply the case-function names spliced in around
			// each column.
			strQuery = "SELECT EMPLOYEE_ID,        " + strUpper + "(MST_EMPLOYEE.EMPLOYEE_PAN),        " + strUpper + "(MST_EMPLOYEE.EMPLOYEE_NAME),        " + strLower + "(MST_EMPLOYEE.EMAIL), " +
			    "        " + strUpper + "(MST_PARTY.PARTY_NAME),        " + strLower + "(MST_PARTY.PARTY_EMAIL)  " +
			    "FROM   " + TDSMAN.Classes.TDSMAN.T_tblTEMP_MST_PARTY + " AS MST_PARTY, " +
			    "                               MST_EMPLOYEE " +
			    "                      WHERE    MST_PARTY.PARTY_PAN = MST_EMPLOYEE.EMPLOYEE_PAN ";
			// One row per selected column, in the same order as the SELECT list, with six rows for
			// six columns. PopulateGridView reads each row's seven entries as that column's
			// settings.
			string[,] strColumn = {{"DEDUCTEE_ID",
				"0",
				"",
				"Right",
				"",
				"F",
				""
			}, {"PAN",
				"100",
				"",
				"",
				"",
				"",
				"T"
			}, {"EXISTING NAME",
				"100",
				"",
				"",
				"",
				"",
				"T"
			}, {"EXISTING EMAIL ID",
				"200",
				"0",
				"",
				"",
				"",
				"T"
			}, {"NAME IN EXCEL",
				"130",
				"",
				"",
				"",
				"",
				"T"
			}, {"EMAIL ID IN EXCEL",
				"100",
				"0",
				"",
				"",
				"",
				"T"
			}};
            strOrderBy = "EMPLOYEE_NAME, EMPLOYEE_PAN";
			strSQL = strQuery + "ORDER BY " + strOrderBy;
			// The grid is filled from the query text together with the shared command object.
			TdsMan.PopulateGridView(grdvEmployee, dmlService.J_pCommand, strSQL, strColumn);
		}
		
		/// <summary>
		/// Same as LoadEmployeeMasterGrid, but it joins against MST_DEDUCTEE and orders by deductee
		/// name and PAN.
		/// </summary>
		private void LoadDeducteeMasterGrid()
		{
			strQuery = "SELECT DEDUCTEE_ID,        " + strUpper + "(MST_DEDUCTEE.DEDUCTEE_PAN),        " + strUpper + "(MST_DEDUCTEE.DEDUCTEE_NAME),        " +
			    strLower + "(MST_DEDUCTEE.EMAIL), " +
			    "        " + strUpper + "(MST_PARTY.PARTY_NAME),        " + strLower + "(MST_PARTY.PARTY_EMAIL)  " +
			    "FROM   " + TDSMAN.Classes.TDSMAN.T_tblTEMP_MST_PARTY + " AS MST_PARTY, " +
			    "                               MST_DEDUCTEE " +
			    "                      WHERE    MST_PARTY.PARTY_PAN = MST_DEDUCTEE.DEDUCTEE_PAN ";
			string[,] strColumn = {{"DEDUCTEE_ID",
				"0",
				"",
				"Right",
				"",
				"F",
				""
			}, {"PAN",
				"100",
				"",
				"",
				"",
				"",
				"T"
			}, {"EXISTING NAME",
				"100",
				"",
				"",
				"",
				"",
				"T"
			}, {"EXISTING EMAIL ID",
				"200",
				"0",
				"",
				"",
				"",
				"T"
			}, {"NAME IN EXCEL",
				"130",
				"",
				"",
				"",
				"",
				"T"
			}, {"EMAIL ID IN EXCEL",
				"100",
				"0",
				"",
				"",
				"",
				"T"
			}};
            strOrderBy = "DEDUCTEE_NAME, DEDUCTEE_PAN";
			strSQL = strQuery + "ORDER BY " + strOrderBy;
			TdsMan.PopulateGridView(grdvDeductee, dmlService.J_pCommand, strSQL, strColumn);
		}
		
		
		/// <summary>
		/// Copies the Excel email into MST_EMPLOYEE for every ticked row, issuing one UPDATE per
		/// row. It returns true at once when the temporary table is empty, and false at the first
		/// UPDATE that fails.
		/// </summary>
		private bool UPDATE_EMPLOYEE_EMAIL()
		{
			int intImportCnt = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_MST_PARTY));
			if (intImportCnt > 0)
			{
				long lngEmployeeId = 0L;
				string strEmployeePAN = "";
				string strEmail = "";
				foreach (DataGridViewRow dataGridViewRow in grdvEmployee.Rows)
				{
					// Cell 0 is read as the tick box, so cells 1 to 6 line up with the six query
					// columns. Cell 6 is therefore the email from Excel, and cell 2 is the PAN.
					if (dataGridViewRow.Cells[0].Value != null)
					{
						if ((bool)dataGridViewRow.Cells[0].Value)
						{
							lngEmployeeId = Convert.ToInt32(dataGridViewRow.Cells[1].Value.ToString());
							strEmployeePAN = dataGridViewRow.Cells[2].Value.ToString();
							strEmail = dataGridViewRow.Cells[6].Value.ToString();
							// Quotes are doubled so that an apostrophe in a PAN or email stays
							// inside the SQL literal. The row is matched by PAN and by the company
							// saved in lblCompanyID, not by the ID read just above.
							strSQL = "UPDATE MST_EMPLOYEE " +
							    "    SET   EMAIL         ='" + strEmail.Replace("'", "''") + "'" +
							    "      WHERE EMPLOYEE_PAN  ='" + strEmployeePAN.Replace("'", "''") + "' " +
							    "     AND   COMPANY_ID    = " + cmnService.J_ReturnInt32Value(lblCompanyID.Text);
							if (!dmlService.J_ExecSql(strSQL)) return false;
						}
					}
				}
			}
			return true;
		}
		
		/// <summary>
		/// Deductee counterpart of UPDATE_EMPLOYEE_EMAIL, driven by the ticked rows of
		/// grdvDeductee.
		/// </summary>
		private bool UPDATE_DEDUCTEE_EMAIL()
		{
			int intImportCnt = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_MST_PARTY));
			if (intImportCnt > 0)
			{
				long lngDeducteeID = 0L;
				string strDeducteePAN = "";
				string strEmail = "";
				foreach (DataGridViewRow dataGridViewRow in grdvDeductee.Rows)
				{
					if (dataGridViewRow.Cells[0].Value != null)
					{
						if ((bool)dataGridViewRow.Cells[0].Value)
						{
							lngDeducteeID = Convert.ToInt32(dataGridViewRow.Cells[1].Value.ToString());
							strDeducteePAN = dataGridViewRow.Cells[2].Value.ToString();
							strEmail = dataGridViewRow.Cells[6].Value.ToString();
							// There is no company condition here, so every MST_DEDUCTEE row with
							// this PAN receives the email.
							strSQL = "UPDATE MST_DEDUCTEE " +
							         "    SET   EMAIL         ='" + strEmail.Replace("'", "''") + "'" +
							         "      WHERE DEDUCTEE_PAN  ='" + strDeducteePAN.Replace("'", "''") + "'";
							if (!dmlService.J_ExecSql(strSQL)) return false;
						}
					}
				}
			}
			return true;
		}
		
		/// <summary>
		/// Builds a blank import template at strPath and opens it. The existence check and the
		/// delete act on strSourceFile, while the new file is created at strPath.
		/// </summary>
		private bool CreateEmployeeMaster(string strPath)
		{
			try
			{
				if (cmnService.J_IsFileExist(strSourceFile))
				{
					// Button2 makes No the default answer, so pressing Enter keeps the old file.
					if (cmnService.J_UserMessage("File exists with same name." + "\n" + "Do you want to replace the old file ?",  System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.No)
					{
						return false;
					}
					File.Delete(strSourceFile);
				}
				else
				{
					if (cmnService.J_UserMessage("Blank excel file will be created." + "\n" + "Proceed??", System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.No)
					{
						return false;
					}
				}
				Cursor = Cursors.WaitCursor;
				if (!CREATE_EXCEL_FILE(strPath)) return false;
				// Index 0 is '@', and each header pre-increments the index before it is used, so
				// the three headers land in A1, B1 and C1.
				const string ALPHABATES = "@ABCDEFGHIJKLMNOPQRSTUVWXYZ";
				int COLUMN_NO = ALPHABATES.IndexOf("@");
				int ROW_NO = 1;
				if (!CREATE_NEW_WORKSHEET(strPath, strEmployeeMaster)) return false;
				if (!WRITE_WORKSHEET(strPath, strEmployeeMaster, ALPHABATES[COLUMN_NO += 1] + Convert.ToString(ROW_NO), "PARTY PAN", false)) return false;
				if (!WRITE_WORKSHEET(strPath, strEmployeeMaster, ALPHABATES[COLUMN_NO += 1] + Convert.ToString(ROW_NO), "PARTY NAME", false)) return false;
				if (!WRITE_WORKSHEET(strPath, strEmployeeMaster, ALPHABATES[COLUMN_NO += 1] + Convert.ToString(ROW_NO), "PARTY EMAIL ID", true)) return false;
				// Each later delete runs only if the one before it returned false. If all three
				// fail, KILL_EXCEL is tried, and only its failure aborts the build.
				if (!DELETE_WORKSHEET(strPath, "Sheet1"))
					if (!DELETE_WORKSHEET(strPath, "Sheet2"))
						if (!DELETE_WORKSHEET(strPath, "Sheet3"))
							if (!KILL_EXCEL()) return false;
				Cursor = Cursors.Default;
				if (cmnService.J_IsFileExist(strPath))
				{
					cmnService.J_UserMessage("Blank Excel File Created");
					// Opens the new file with whatever program is associated with its extension.
					Process.Start(strPath);
				}
				else
					cmnService.J_UserMessage("Blank Excel File Creation Failed");
			}
			catch(Exception)
			{
				cmnService.J_UserMessage("Excel file creation failed");
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Builds the same three-header template as CreateEmployeeMaster, in a sheet named by
		/// strEmployeeMaster. Unlike it, the existing file is not deleted after the user agrees to
		/// replace it.
		/// </summary>
		private bool CreateDeducteeMaster(string strPath)
		{
			try
			{
				if (cmnService.J_IsFileExist(strSourceFile))
				{
					if (cmnService.J_UserMessage("File exists with same name." + "\n" + "Do you want to replace the old file ?",  System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.No)
					{
						return false;
					}
				}
				else
				{
					if (cmnService.J_UserMessage("Blank excel file will be created." + "\n" + "Proceed??", System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.No)
					{
						return false;
					}
				}
				Cursor = Cursors.WaitCursor;
				if (!CREATE_EXCEL_FILE(strPath)) return false;
				const string ALPHABATES = "@ABCDEFGHIJKLMNOPQRSTUVWXYZ";
				int COLUMN_NO = ALPHABATES.IndexOf("@");
				int ROW_NO = 1;
				if (!CREATE_NEW_WORKSHEET(strPath, strEmployeeMaster)) return false;
				if (!WRITE_WORKSHEET(strPath, strEmployeeMaster, ALPHABATES[COLUMN_NO += 1] + Convert.ToString(ROW_NO), "PARTY PAN", false)) return false;
				if (!WRITE_WORKSHEET(strPath, strEmployeeMaster, ALPHABATES[COLUMN_NO += 1] + Convert.ToString(ROW_NO), "PARTY NAME", false)) return false;
				if (!WRITE_WORKSHEET(strPath, strEmployeeMaster, ALPHABATES[COLUMN_NO += 1] + Convert.ToString(ROW_NO), "PARTY EMAIL ID", true)) return false;
				if (!DELETE_WORKSHEET(strPath, "Sheet1"))
					if (!DELETE_WORKSHEET(strPath, "Sheet2"))
						if (!DELETE_WORKSHEET(strPath, "Sheet3"))
							if (!KILL_EXCEL()) return false;
				Cursor = Cursors.Default;
				if (cmnService.J_IsFileExist(strPath))
				{
					cmnService.J_UserMessage("Blank Excel File Created");
					Process.Start(strPath);
				}
				else
					cmnService.J_UserMessage("Blank Excel File Creation Failed");
			}
			catch(Exception)
			{
				cmnService.J_UserMessage("Excel file creation failed");
				return false;
			}
			return true;
		}
		
		private void btnGetExcelFileDeductee_MouseClick(Object eventSender, MouseEventArgs eventArgs)
		{
			// Does nothing when J_Var.J_pDatabaseType is 0. Otherwise a left click pops up the
			// file-type context menu at the click coordinates.
			if (J_Var.J_pDatabaseType == 0)
			{
				return;
			}
			if (eventArgs.Button == System.Windows.Forms.MouseButtons.Left)
			{
				cntxtMnuStrpSelectExcel.Show(btnGetExcelFileEmployee, new System.Drawing.Point(eventArgs.X, eventArgs.Y));
			}
		}
		
		/// <summary>
		/// Relabels the employee file group and caption to match the chosen Excel or CSV source.
		/// </summary>
		private void rbnExcelCSV_CheckedChanged(Object eventSender, EventArgs eventArgs)
		{
			if (rbnEmployeeExcel.Checked)
			{
				grpEmployeeGetFile.Text = "Excel file";
				lblEmployeeFileCaption.Text = "Excel file path";
			}
			else if (rbnEmployeeCSV.Checked)
			{
				grpEmployeeGetFile.Text = "CSV file";
				lblEmployeeFileCaption.Text = "CSV file path";
			}
		}
		
		/// <summary>
		/// Renders the error table as a bordered HTML table with one row per error, in recording
		/// order.
		/// </summary>
		private bool WRITE_ERROR_HTML(string ExcelFilePath)
		{
			IDataReader dataReader = null;
			try
			{
				string strHTMLContent = "<table cellpadding='5' cellspacing='0' style='border: 1px solid #ccc;font-size: 9pt;font-family:arial'>";
				strHTMLContent += "<tr>";
				strHTMLContent += "<th style='background-color: #B8DBFD;border: 1px solid #ccc'>Error Row</th>";
				strHTMLContent += "<th style='background-color: #B8DBFD;border: 1px solid #ccc'>Error Column</th>";
				strHTMLContent += "<th style='background-color: #B8DBFD;border: 1px solid #ccc'>Error Type</th>";
				strHTMLContent += "</tr>";
				strSQL = "SELECT ERR_ROW, ERR_COLUMN, ERR_TYPE, ERR_SHEET FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_ERR_VALIDATION + " ORDER BY ERR_VALIDATION_ID ";
				dataReader = dmlService.J_ExecSqlReturnReader(strSQL);
				if (dataReader == null)
				{
					return false;
				}
				while (dataReader.Read())
				{
					strHTMLContent += "<tr>";
					// The first cell joins the row and the sheet, so row 12 of Employee Master
					// reads "12 - Employee Master".
					strHTMLContent += ("<td style='width:120px;border: 1px solid #ccc'>" + Convert.ToString(dataReader.GetValue(0)) + " - " + Convert.ToString(dataReader.GetValue(3)) + "</td>");
					strHTMLContent += ("<td style='width:120px;border: 1px solid #ccc'>" + Convert.ToString(dataReader.GetValue(1)) + "</td>");
					strHTMLContent += ("<td style='width:120px;border: 1px solid #ccc'>" + Convert.ToString(dataReader.GetValue(2)) + "</td>");
					strHTMLContent += "</tr>";
				}
				dataReader.Close();
				dataReader.Dispose();
				strHTMLContent += "</table>";
				// The report is named after the source file with its extension swapped:
				// C:\Imp\Emp.xlsx produces C:\Imp\Emp.htm. WriteAllText overwrites any earlier
				// report.
				File.WriteAllText(Path.Combine(Path.GetDirectoryName(ExcelFilePath), Path.GetFileNameWithoutExtension(ExcelFilePath) + ".htm"), strHTMLContent);
				return true;
			}
			catch(Exception)
			{
				return false;
			}
		}
		
		/// <summary>
		/// Deductee counterpart of rbnExcelCSV_CheckedChanged.
		/// </summary>
		private void rbnDeducteeExcel_CheckedChanged(Object eventSender, EventArgs eventArgs)
		{
			if (rbnDeducteeExcel.Checked)
			{
				grpDeducteeGetFile.Text = "Excel file";
				lblDeducteeFileCaption.Text = "Excel file path";
			}
			else if (rbnDeducteeCSV.Checked)
			{
				grpDeducteeGetFile.Text = "CSV file";
				lblDeducteeFileCaption.Text = "CSV file path";
			}
		}
		
		/// <summary>
		/// Disposes the designer components container, when there is one, before the base form
		/// releases its own resources.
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
