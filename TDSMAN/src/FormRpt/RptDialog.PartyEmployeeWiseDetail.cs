/*
 * Builds and previews a detailed deductee-transactions report, branching on whether cmbCombo2
 * reads "Party" or "Employee". Each branch concatenates one SQL join across the basic-info,
 * challan, deductee-detail, company, section, category and assessment tables. The rows are
 * filtered by the selected form numbers, the selected party IDs, the company chosen in cmbCombo1
 * and the inclusive payment-date range from the two masked boxes. That query and a Crystal report
 * object, with the range written into its text fields, go to rptService.J_PreviewReport. Afterward
 * the temporary selected-items table is emptied in its own transaction, and any exception is shown
 * to the user as a message.
 */
using CrystalDecisions.Shared;
using System;
using System.Windows.Forms;
using TDSMAN.Classes;
using TDSMAN.Reports.Transaction;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        #region ****************************** Methods **************************************
        /// <summary>
        /// If cmbCombo2 holds any text other than the two exact strings "Party" and "Employee", no
        /// report is previewed, but the temporary table is still cleared.
        /// </summary>
        private void PrintPartyEmployeeWiseDetail()
		{
			try
			{
				// Runs before either query is assembled, ahead of the reads of
				// strSelectedGridItemsWithSearch in the PARTY_ID IN list.
				SelectedGridItemsWithSearchData(cmnService.J_GenerateDataGridViewSelectedId(grdvDescription));

				{
					var withBlock = cmbCombo2;
					if (withBlock.Text == "Party")
					{
						// Passed with Case_End to J_SQLDBFormat to form the DEDUCTEE_CODE column;
						// each row pairs a comparison on the code, such as ='01', with the label
						// text for it, such as Company.
						string[,] Case_Category = new string[,] { { "='01'", "T", "Company", "T" }, { "='02'", "T", "Non-Company", "T" } };
						// Produces PAY_DOC_NO: the first row pairs an empty CHALLAN_NO with
						// TRANSFER_VOUCHER_NO, and the second pairs an empty TRANSFER_VOUCHER_NO
						// with CHALLAN_NO, so a row carries whichever document number is filled.
						string[,] Case_No = new string[,] { { "TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" }, { "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F" } };
						// The form-number list, party-ID list and company ID are spliced straight
						// into the text, so each list must already be in valid IN-list form. The
						// company ID is the item data of the selected cmbCombo1 entry, converted
						// to an integer. Each date is converted to MMddyyyy and wrapped on both
						// sides by J_DateOperator. Both bounds use >= and <=, so payments on the
						// from and to dates are included. The string ends without ORDER BY, so one
						// can be appended below.
						strQueryString = "SELECT MST_COMPANY.COMPANY_ID                    AS COMPANY_ID," + "       MST_COMPANY.COMPANY_NAME                  AS COMPANY_NAME," + "       MST_COMPANY.TAN_NO                        AS TAN_NO," + "       MST_CATEGORY.CATEGORY_CODE + ' - ' + " + "       MST_CATEGORY.CATEGORY_DESCRIPTION AS CATEGORY," + "       MST_DEDUCTEE.DEDUCTEE_ID                  AS DEDUCTEE_ID," + "      " + cmnService.J_SQLDBFormat("MST_DEDUCTEE.DEDUCTEE_CODE", J_SQLColFormat.Case_End, Case_Category) + " AS DEDUCTEE_CODE," + "       MST_DEDUCTEE.DEDUCTEE_NAME                AS DEDUCTEE_NAME," + "       MST_DEDUCTEE.DEDUCTEE_PAN                 AS DEDUCTEE_PAN," + "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE," + "       MST_SECTION.SECTION_NO                    AS SECTION_NO," + "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT," + "       TRN_DEDUCTEE_DETAILS.RATE                 AS RATE," + "       TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT," + "       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT," + "       " + cmnService.J_SQLDBFormat(Case_No, J_SQLColFormat.Case_End) + " AS PAY_DOC_NO," + "       TRN_CHALLAN.DEPOSIT_DATE                  AS PAY_DOC_DATE," + "       TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG," + "       MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR," + "       TRN_BASIC_INFO.FORM_NO                    AS FORM_NO" + " FROM   TRN_BASIC_INFO," + "       TRN_CHALLAN," + "       TRN_DEDUCTEE_DETAILS," + "       MST_COMPANY," + "       MST_DEDUCTEE," + "       MST_SECTION," + "       MST_CATEGORY," + "       MST_ASSESSMENT" + " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID AND" + "    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID AND" + "    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_DEDUCTEE.DEDUCTEE_ID AND" + "    TRN_DEDUCTEE_DETAILS.SECTION_ID    = MST_SECTION.SECTION_ID AND" + "    MST_COMPANY.COMPANY_ID             = TRN_BASIC_INFO.COMPANY_ID AND" + "    MST_CATEGORY.CATEGORY_ID           = MST_COMPANY.D_CATEGORY_ID AND" + "    TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID AND" + "    TRN_BASIC_INFO.FORM_NO            IN(" + strFormNoSelected + ") AND" + "    TRN_DEDUCTEE_DETAILS.PARTY_ID     IN(" + strSelectedGridItemsWithSearch + ") AND" + "    TRN_BASIC_INFO.COMPANY_ID           = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " AND" + "    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE  >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + " AND" + "    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE  <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + " ";
						// Only the first checked sort button adds an ORDER BY. Sort 2 and sort 4
						// append the same column order, and sort 3 orders by PAN before name. If
						// none is checked, the query has no ORDER BY.
						if (rbnSort1.Checked == true)
						{
							strQueryString = strQueryString + " ORDER BY  MST_DEDUCTEE.DEDUCTEE_NAME," +
											 "            TRN_DEDUCTEE_DETAILS.PAYMENT_DATE," +
											 "            MST_SECTION.SECTION_NO," +
											 "            TRN_CHALLAN.CHALLAN_ID";
						}
						else if (rbnSort2.Checked == true)
						{
							strQueryString = strQueryString + " ORDER BY  MST_DEDUCTEE.DEDUCTEE_NAME," +
											 "            MST_SECTION.SECTION_NO," +
											 "            TRN_DEDUCTEE_DETAILS.PAYMENT_DATE," +
											 "            TRN_CHALLAN.CHALLAN_ID";
						}
						else if (rbnSort3.Checked == true)
						{
							strQueryString = strQueryString + " ORDER BY MST_DEDUCTEE.DEDUCTEE_PAN, MST_DEDUCTEE.DEDUCTEE_NAME," +
											 "            MST_SECTION.SECTION_NO," +
											 "            TRN_DEDUCTEE_DETAILS.PAYMENT_DATE," +
											 "            TRN_CHALLAN.CHALLAN_ID";
						}
						else if (rbnSort4.Checked == true)
						{
							strQueryString = strQueryString + " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME," +
											 "            MST_SECTION.SECTION_NO," +
											 "            TRN_DEDUCTEE_DETAILS.PAYMENT_DATE," +
											 "            TRN_CHALLAN.CHALLAN_ID";
						}

						{
							// The report instance is kept in the rptcls field because
							// J_PreviewReport takes it by ref.
							var withBlock1 = new crPartyEmployeeWiseDetail();
							rptcls = withBlock1;
							// Section index 2 must contain text objects named txtFromDate and
							// txtToDate, or the lookup or cast fails and the catch below shows the
							// error. The masked text goes in as typed, not in the MMddyyyy form
							// used in the query.
							CrystalDecisions.CrystalReports.Engine.TextObject tempRefParam = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromDate"];
							(tempRefParam).Text = mskFromDate.Text;
							CrystalDecisions.CrystalReports.Engine.TextObject tempRefParam2 = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtToDate"];
							(tempRefParam2).Text = mskToDate.Text;
						}

						// Each row pairs a report field name with the text J_PreviewReport places
						// in it; only the title is set here.
						string[,] strFormField = new string[,] { { "txtReportTitle", "Detailed Deductee Transactions" } };
						rptService.J_PreviewReport(ref rptcls, this, strQueryString, strFormField);
					}
					else if (withBlock.Text == "Employee")
					{
						// Maps the employee CATEGORY codes W, S, G and O to labels. An empty code
						// maps to an empty label.
						string[,] Case_Category = new string[,] { { "='W'", "T", "W - Female", "T" }, { "='S'", "T", "S - Senior Citizen", "T" }, { "='G'", "T", "G - General", "T" }, { "='O'", "T", "O - Very Senior Citizen", "T" }, { "=''", "T", "", "T" } };
						// Same payment-document choice as the Party branch: the transfer voucher
						// number when the challan number is empty, otherwise the challan number.
						string[,] Case_No = new string[,] { { "TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" }, { "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F" } };
						// Differs from the Party query in a few ways. PARTY_ID is joined to
						// MST_EMPLOYEE, and employee fields are aliased as the DEDUCTEE_* columns.
						// CESS_AMOUNT and TAX_AMOUNT replace RATE. The order is fixed to name,
						// payment date and challan, whatever sort button is checked.
						strQueryString = "SELECT MST_COMPANY.COMPANY_ID                    AS COMPANY_ID," + "       MST_COMPANY.COMPANY_NAME                  AS COMPANY_NAME," + "       MST_COMPANY.TAN_NO                        AS TAN_NO," + "       MST_CATEGORY.CATEGORY_CODE + ' - ' + " + "       MST_CATEGORY.CATEGORY_DESCRIPTION AS CATEGORY," + "       MST_EMPLOYEE.EMPLOYEE_ID                  AS DEDUCTEE_ID," + "      " + cmnService.J_SQLDBFormat("MST_EMPLOYEE.CATEGORY", J_SQLColFormat.Case_End, Case_Category) + " AS DEDUCTEE_CODE," + "       MST_EMPLOYEE.EMPLOYEE_NAME                AS DEDUCTEE_NAME," + "       MST_EMPLOYEE.EMPLOYEE_PAN                 AS DEDUCTEE_PAN," + "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE," + "       MST_SECTION.SECTION_NO                    AS SECTION_NO," + "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT," +
							"       TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT," + "       TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT," + "       TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT," + "       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT," + "       " + cmnService.J_SQLDBFormat(Case_No, J_SQLColFormat.Case_End) + " AS PAY_DOC_NO," + "       TRN_CHALLAN.DEPOSIT_DATE                  AS PAY_DOC_DATE," + "       TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG," + "       MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR," + "       TRN_BASIC_INFO.FORM_NO                    AS FORM_NO" + " FROM   TRN_BASIC_INFO," + "       TRN_CHALLAN," + "       TRN_DEDUCTEE_DETAILS," + "       MST_COMPANY," + "       MST_EMPLOYEE," + "       MST_SECTION," + "       MST_CATEGORY," + "       MST_ASSESSMENT" + " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID AND" + "    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID AND" + "    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID AND" + "    TRN_DEDUCTEE_DETAILS.SECTION_ID    = MST_SECTION.SECTION_ID AND" + "    MST_COMPANY.COMPANY_ID             = TRN_BASIC_INFO.COMPANY_ID AND" + "    MST_CATEGORY.CATEGORY_ID           = MST_COMPANY.D_CATEGORY_ID AND" + "    TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID AND" + "    TRN_BASIC_INFO.FORM_NO            IN(" + strFormNoSelected + ") AND" + "    TRN_DEDUCTEE_DETAILS.PARTY_ID     IN(" + strSelectedGridItemsWithSearch + ") AND" + "    TRN_BASIC_INFO.COMPANY_ID           = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " AND" + "    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE  >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + " AND" + "    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE  <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator() + " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME," + "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE," + "       TRN_CHALLAN.CHALLAN_ID";

						{
							// A separate report class, since its columns include CESS_AMOUNT and
							// TAX_AMOUNT rather than RATE.
							var withBlock2 = new crEmployeeWiseDetail();
							rptcls = withBlock2;
							CrystalDecisions.CrystalReports.Engine.TextObject tempRefParam3 = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromDate"];
							(tempRefParam3).Text = mskFromDate.Text;
							CrystalDecisions.CrystalReports.Engine.TextObject tempRefParam4 = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtToDate"];
							(tempRefParam4).Text = mskToDate.Text;
						}

						// The title differs from the Party branch.
						string[,] strFormField = new string[,] { { "txtReportTitle", "Detailed Employee Transactions" } };
						rptService.J_PreviewReport(ref rptcls, this, strQueryString, strFormField);
					}
				}

				// Runs after either branch, or when neither matched. An exception thrown earlier
				// jumps to the catch, and the table is then left as it was.
				dmlService.J_BeginTransaction();
				dmlService.J_ExecSql("DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
				dmlService.J_Commit();
			}
			catch (Exception ex)
			{
				// Only the exception message is reported, and the method returns normally.
				cmnService.J_UserMessage(ex.Message);
			}
		}
        #endregion
    }
}
