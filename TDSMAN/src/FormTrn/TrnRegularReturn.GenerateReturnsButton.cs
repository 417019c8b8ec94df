/*
 * Validates the return selected on the regular-return form and, when the form is showing basic
 * information, prepares and starts return generation; with any other search mode it switches the
 * form back to view mode. The handler first makes sure a TRN_BASIC_INFO row exists for the chosen
 * year, quarter, company and form. It stores that row's id in lngBasicInfoID and the shared
 * T_pBasicInfoId, and most later queries are keyed on it. A chain of checks then stops the
 * handler, mostly with a message, at the first rule that fails. Four flags are then raised from
 * SQL estimates of short deduction, late-deposit interest, late deduction and a passed filing
 * date; if any is set, the user is offered btnPredictDefaults_Click before
 * btnGenerateReturns_Click runs. Queries are built as text, with separate SQL Server and Access
 * variants chosen by J_Var.J_pDatabaseType.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Microsoft.VisualBasic;
using System.Deployment;
using TDSMAN.Classes;
using TDSMAN.FormSys;
using TDSMAN.FormTrn;
using TDSMAN.FormUtl;
using TDSMAN.FormGen;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using Newtonsoft.Json;
using static TDSMAN.Classes.TDSMAN;
using System.Linq;
using System.Web;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Data.OleDb;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6;

namespace TDSMAN.FormTrn
{
	public partial class TrnRegularReturn : GenForm
	{
        /// <summary>
        /// Click handler behind the generate-returns step. Most checks end with return and leave
        /// the form as it was. Any exception is caught at the end of the method and only its
        /// message is shown.
        /// </summary>
        private void BtnCancel_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
                // Company access is checked only when T_ClientServerMachine is 2 and the
                // TRN_TAN_USER table exists; without that table the check is skipped.
                if (TDSMAN.Classes.TDSMAN.T_ClientServerMachine == 2)
                {
                    if (dmlService.J_IsDatabaseObjectExist("TRN_TAN_USER"))
                    {
                        // The company id is the item data of the selected company entry, checked
                        // against this machine's T_MACHINE_ID. A refusal returns before any
                        // basic-info row is created or locked.
                        if (!(bool)TdsMan.IsCompanyAccessible(Convert.ToInt64(VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), T_MACHINE_ID))
                        {
                            cmnService.J_UserMessage("You are not authorised to proceed");
                            BtnCancel.Select();
                            return;
                        }
                    }
                }



                // An id of 0 means no basic-info row is known yet for the current selection, so
                // one is created here; a non-zero id goes straight to being published below.
                if (lngBasicInfoID == 0)
				{
                    // Generation, the duplicate count, the id lookup and the company insert share
                    // one transaction on dmlService.J_pCommand, so a rollback removes the new row
                    // and its company data together.
                    dmlService.J_BeginTransaction();

					if ((bool)TdsMan.T_GenerateBasicInfoId(dmlService.J_pCommand, Convert.ToInt32(VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, Convert.ToInt32(VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), strFormNo) == true)
					{
						// Counts basic-info rows with the same year id, quarter, company and form
						// number; the quoted text values go through J_ReplaceQuote.
						strSQL = "SELECT COUNT(*)      FROM   TRN_BASIC_INFO      WHERE  ASST_ID     = " + Convert.ToInt32(VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) + "     AND    QTR         ='" + cmnService.J_ReplaceQuote(cmbQuarter.Text) + "'     AND    COMPANY_ID  = " + Convert.ToInt32(VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + "     AND    FORM_NO     ='" + cmnService.J_ReplaceQuote(strFormNo) + "'";

						// More than one matching row after generation means a duplicate for this
						// combination, so the transaction is rolled back and lngBasicInfoID stays
						// 0. Exactly one row lets the id be read and the work committed.
						if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL)) > 1)
						{
                            dmlService.J_Rollback();
						}
						else
						{
							// Reads back the id of the row just generated; InsertCompanyBasicInfo
							// then copies company data under that id before the commit.
							lngBasicInfoID = (long)(TdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, Convert.ToInt32(VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, Convert.ToInt32(VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), strFormNo));
							InsertCompanyBasicInfo((long)(Convert.ToInt32(VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex))), lngBasicInfoID);
                            dmlService.J_Commit();
						}
					}
					else
					{
                        // When T_GenerateBasicInfoId reports failure, the transaction is undone.
                        // As in the duplicate case, lngBasicInfoID remains 0 for the rest of the
                        // handler.
                        dmlService.J_Rollback();
					}
				}


				// Publishes the id through the shared T_pBasicInfoId, so other forms and TdsMan
				// routines work on the same return.
				T_pBasicInfoId = lngBasicInfoID;

                //CLIENT / SERVER CONNECTION

                if ((short)T_PackageType == 2) //Client Server
                {
                    // In package type 2, LockBasicInfoEntry locks the basic-info entry for this
                    // form number. If the lock cannot be taken, focus moves to Exit and nothing
                    // else runs. The view-mode branch at the end releases the entry with
                    // FreeBasicInfoEntry.
                    if (!TdsMan.LockBasicInfoEntry(strFormNo)) 
                    {
                        BtnExit.Select();
                        return;
                    }
                }


                // The label text picks the mode. "Basic Information" runs validation and
                // generation; any other text resets the form to view mode.
                if (lblSearchMode.Text == "Basic Information")
				{
					// When bookmarking is on, the current selection is saved per form name and
					// machine. The call uses UPDATE if a MST_BOOKMARK_DETAIL row exists and INSERT
					// otherwise. It also returns intAsstId, strQuarter and strCompanyName through
					// its result and out parameters.
					if (TDSMAN.Classes.TDSMAN.T_pBookMarkOption)
					{
                        
                        strQuery = " FORM_NAME= '" + strFormNo + "' AND SETUPID = " + T_MACHINE_ID + "";
						if (dmlService.J_IsRecordExist("MST_BOOKMARK_DETAIL", strQuery))
						{
							intAsstId = (int)(TdsMan.T_GetBookMarkDetail(T_TransactionMode.UPDATE.ToString(), Convert.ToInt32(VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, strFormNo, Convert.ToInt32(VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), TDSMAN.Classes.TDSMAN.T_MACHINE_ID, out strQuarter, out strCompanyName));
						}
						else
						{
							intAsstId = (int)(TdsMan.T_GetBookMarkDetail(T_TransactionMode.INSERT.ToString(), Convert.ToInt32(VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, strFormNo, Convert.ToInt32(VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)), TDSMAN.Classes.TDSMAN.T_MACHINE_ID, out strQuarter, out strCompanyName));
						}
					}

                    #region Trial Limit
                    // Version type 1 limits the number of returns through AllowTrialReturn and
                    // shows a non-modal message form instead of a message box. Version type 2
                    // accepts only quarter Q1.
                    if (T_pVersionType == 1)
                    {
                        if (!TdsMan.AllowTrialReturn((long)lngBasicInfoID))
                        {
                            TrnTrialMessageBox trialLimit = new TrnTrialMessageBox();
                            trialLimit.StartPosition = FormStartPosition.CenterScreen;
                            trialLimit.lblMessage2.Text = "It supports only one Returns each for Regular & Correction.";
                            trialLimit.Show();
                            return;
                        }
                    }
                    else if (T_pVersionType == 2)
                    {
						if (cmbQuarter.Text != "Q1")
						{
                            cmnService.J_UserMessage("Only 1st Quarter can be generated in this version");
							return;
						}
                    }
                    #endregion Trial Limit


                    // A deductee row with CHALLAN_ID 0 is not tied to any challan. Even one such
                    // row under this basic-info id blocks generation.
                    if (cmnService.J_ReturnInt64Value((object)dmlService.J_ReturnNoOfRows(
                        "SELECT COUNT(*) FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID = 0 AND BASIC_INFO_ID = " + lngBasicInfoID,
                        J_QueryType.DirectQuery)) > 0)
                    {
                        cmnService.J_UserMessage("Returns cannot be generated as there are untagged deductee records.", MessageBoxIcon.Warning);
                        return;
                    }

                    // Applies only from assessment id 14 upward and only to Form 24Q in quarter
                    // Q4. Any salary row whose FORM16B_NEW_FORMAT_18_19 is 0 blocks generation.
                    if (Convert.ToInt32(VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 14 && strFormNo == T_FormNo.F24Q && cmbQuarter.Text == QUARTER.Q4)
                    {
                        strSQL = "SELECT COUNT(*) FROM TRN_SALARY_DETAILS WHERE FORM16B_NEW_FORMAT_18_19 = 0 AND BASIC_INFO_ID = " + lngBasicInfoID;

                        if (cmnService.J_ReturnInt16Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                        {
                            cmnService.J_UserMessage("Returns cannot be generated as Salary Details has been entered in OLD FORMAT.", MessageBoxIcon.Warning);
                            return;
                        }
                    }


                    #region Limit Editions
                    // LimitEditions runs over TRN_DEDUCTEE_DETAILS keyed by BASIC_INFO_ID. A false
                    // result rolls back dmlService and stops the handler.
                    if (!TdsMan.LimitEditions(lngBasicInfoID, false, false, true, "TRN_DEDUCTEE_DETAILS", "BASIC_INFO_ID", "", ""))
                    {
                        dmlService.J_Rollback();
                        return;
                    }
                    #endregion Limit Editions

                    // Every combination except Form 24Q with Q4 is checked for nil challans,
                    // meaning a challan with zero TOT_TAX that has no deductee rows.
                    if (strFormNo != T_FormNo.F24Q || cmbQuarter.Text != QUARTER.Q4)
                    {
                        // The derived table counts deductee rows per challan. The left join leaves
                        // COUNT_REC null for a challan with none, and that column passes through
                        // J_SQLDBFormat with NullCheck before it is compared with 0. Example: a
                        // challan with TOT_TAX 0 and no deductee rows is counted and the handler
                        // stops; one with TOT_TAX 0 and two deductee rows is not counted.
                        strSQL = "SELECT COUNT(*) FROM  TRN_CHALLAN LEFT JOIN (SELECT COUNT(*) AS COUNT_REC, CHALLAN_ID FROM TRN_DEDUCTEE_DETAILS GROUP BY CHALLAN_ID) AS DED ON TRN_CHALLAN.CHALLAN_ID       = DED.CHALLAN_ID WHERE TRN_CHALLAN.BASIC_INFO_ID = " + lngBasicInfoID + " AND   " + cmnService.J_SQLDBFormat("DED.COUNT_REC", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " = 0 AND   TRN_CHALLAN.TOT_TAX       = 0";

                        if (Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL)) > 0)
                        {
                            cmnService.J_UserMessage("Nil challans/transfer vouchers need to mandatorily have Deductee records");
                            return;
                        }
                    }
                    
					// Form 24Q in Q4 needs at least one salary-detail row. Every other form or
					// quarter needs at least one deductee row instead.
					if (strFormNo == T_FormNo.F24Q && cmbQuarter.Text == QUARTER.Q4)
					{
						strSQL = "SELECT COUNT(*) FROM  TRN_SALARY_DETAILS WHERE BASIC_INFO_ID = " + lngBasicInfoID + " ";
						if (Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL)) == 0)
						{
							cmnService.J_UserMessage("Salary Detail records are mandatory for Form 24Q and Q4...");
							btnSalaryDetail.Select();
							return;
						}
					}
					else
					{
						strSQL = "SELECT COUNT(*) FROM  TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = " + lngBasicInfoID + " ";
						if (Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL)) == 0)
						{
                            cmnService.J_UserMessage("At least one deductee/colletee record is required in TDS/TCS statement as per Income Tax Department guidelines.\nPlease add deductee/colletee details before validating the statement.");
							BtnCancel.Select();
							return;
						}
					}

					btnValidateTextFile.Text = "Create FVU - " + Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT MAX(FVU_VERSION) FROM MST_ASSESSMENT")) + " file";
					// The button caption ends up showing the FVU_VERSION stored in MST_ASSESSMENT
					// for the selected assessment id.
					btnValidateTextFile.Text = "Create FVU - " + Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FVU_VERSION FROM MST_ASSESSMENT WHERE ASST_ID = " + Convert.ToInt32(VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)))) + " file";
					// A previous token number is required only when the regular-statement choice
					// is "Yes".
					if (cmbRegularStatement.Text == "Yes" && txtPrevTokenNo.Text == "")
					{
						cmnService.J_UserMessage("Enter Token No. of previous regular statement (" + strFormNo + ")");
						txtPrevTokenNo.Select();
						return;
					}

                    // An empty or blank responsible-person PAN stops the handler here. Otherwise
                    // SAVE_RP_PAN stores it and the box is disabled, so the saved value is not
                    // changed during generation.
                    if (txtRPPAN.Text.Trim() == "")
                    {
                        cmnService.J_UserMessage("Enter PAN of Responsible Person");
                        txtRPPAN.Select();
                        return;
                    }
                    SAVE_RP_PAN();
                    txtRPPAN.Enabled = false;

                    if (txtPrevTokenNo.Text != "")
					{
						// Only the length is tested. A non-empty token shorter than 15 characters
						// is rejected, while longer values and non-digit characters pass this
						// check.
						if (txtPrevTokenNo.Text.Length < 15)
						{
                            cmnService.J_UserMessage("Token No. should be of 15 digits");
                            txtPrevTokenNo.Select();
							return;
						}
					}

                    // Reference numbers for parties without a PAN are handled only for Forms 24Q
                    // and 26Q. With T_AllotAutomaticRefNo set, AutoReferenceNoAllotment assigns
                    // them without asking the user.
                    if (strFormNo == T_FormNo.F24Q || strFormNo == T_FormNo.F26Q)
					{
						if (T_AllotAutomaticRefNo)
						{
							TdsMan.AutoReferenceNoAllotment(strFormNo, cmbQuarter.Text, "Regular Form");
						}
						else
						{
							// table and code pick the master table and its column prefix. The
							// query below reads EMPLOYEE_ID, EMPLOYEE_PAN and EMPLOYEE_REF for
							// 24Q, and the DEDUCTEE_ columns for 26Q.
							string table = "";
							string code = "";
							if (strFormNo == T_FormNo.F24Q)
							{
								table = "MST_EMPLOYEE";
								code = "EMPLOYEE_";
							}
							else if (strFormNo == T_FormNo.F26Q)
							{
								table = "MST_DEDUCTEE";
								code = "DEDUCTEE_";
							}
							// Counts deductee rows of this return whose party has the PAN
							// 'PANNOTAVBL' and an empty reference number.
							strSQL = "SELECT COUNT(*) " + "\r\n" + "" + "\r\n" + "                        FROM   TRN_DEDUCTEE_DETAILS, " + "\r\n" + "" + "  \r\n" + "" + "                           " + table + " WHERE  TRN_DEDUCTEE_DETAILS.PARTY_ID      = " + table + "." + code + "ID AND    " + table + "." + code + "PAN = 'PANNOTAVBL' AND    " + table + "." + code + "REF = ''  AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + lngBasicInfoID;
                            if (dmlService.J_ReturnNoOfRows(strSQL, J_QueryType.DirectQuery) > 0)
                            {
                                // The modal TrnReferenceNo dialog lets the user enter the missing
                                // numbers. The same count runs again after the dialog closes, and
                                // if any row still lacks a number the handler stops without a
                                // message.
                                TrnReferenceNo frm = new TrnReferenceNo("Regular Form", strFormNo, lngBasicInfoID);
                                frm.StartPosition = FormStartPosition.CenterScreen;
                                frm.ShowDialog();

                                if (dmlService.J_ReturnNoOfRows(strSQL, J_QueryType.DirectQuery) > 0)
                                {
                                    return;
                                }
                            }
						}
					}

                    // Runs the income/non-income tax re-update from SysBuildIndex before any of
                    // the default estimates below read the data.
                    SysBuildIndex sysBuildIndex = new SysBuildIndex();
                    sysBuildIndex.Income_NonIncomeTax_ReUpdating();

                    string strcondinterest = "";
                    string strCondTax = "";
                    string strCondCHAPRATE = "";
					string strCondReason = "";
					string strDeducteeTable = "";
					string strpan = "";
					string strdedccode = "";
                    // Each flag marks one kind of potential default: blnStrLtFee for short
                    // deduction, blnStrIntMoreThanAllocated for interest above what the challans
                    // allocate, blnStrLateReasonWhyReq for late deduction, and blnFilingDateLate
                    // for a passed filing date. Any one of them set to true triggers the
                    // predict-defaults prompt.
                    bool blnStrLtFee = false;
                    bool blnStrIntMoreThanAllocated = false;
                    bool blnStrLateReasonWhyReq = false;
                    bool blnFilingDateLate = false;

                    // Sets the column names used by the PAN checks: Form 24Q reads MST_EMPLOYEE,
                    // and every other form reads MST_DEDUCTEE.
                    if (strFormNo == T_FormNo.F24Q)
                    {
                        strDeducteeTable = "MST_EMPLOYEE";
                        strCondReason = "EMPLOYEE_NAME";
                        strpan = "EMPLOYEE_PAN";
                        strdedccode = "EMPLOYEE_ID";
                    }
                    else
					{
						strDeducteeTable = "MST_DEDUCTEE";
						strCondReason = "DEDUCTEE_NAME";
						strpan = "DEDUCTEE_PAN";
						strdedccode = "DEDUCTEE_ID";
					}

					string round_up = "";
					string original_round_up = "";
					// round_up is the digit count passed to ROUND in the non-salary rate
					// expressions: 0 when T_ROUND_OFF_TAXABLE_AMOUNT_26Q_27Q_27EQ is set, 2
					// otherwise. Example: a payment of 12,345 at 1 percent gives 123.45 with 2
					// digits and 123 with 0.
					if (TDSMAN.Classes.TDSMAN.T_ROUND_OFF_TAXABLE_AMOUNT_26Q_27Q_27EQ)
					{
						round_up = "0";
						original_round_up = "0";
					}
					else
					{
						round_up = "2";
						original_round_up = "0.00";
					}


					#region Predicted Defaults

					// The salary-based short-deduction estimate runs for Form 24Q in Q4 from
					// assessment id 10 upward. Other 24Q cases use the deductee-based check below,
					// and Form 27Q skips this step entirely.
					if (Convert.ToInt32(VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 10 && strFormNo == T_FormNo.F24Q && cmbQuarter.Text == QUARTER.Q4)
					{
                        #region Interest Calculation

                        #region Predict Short Deduction
                        // The temporary table is dropped in its own committed transaction, so the
                        // CREATE that follows starts from an empty table and no rows from an
                        // earlier run are counted.
                        DMLService dmlServiceTempDt2 = new DMLService();
                        dmlServiceTempDt2.J_BeginTransaction();
                        if (dmlServiceTempDt2.J_IsDatabaseObjectExist(TDSMAN.Classes.TDSMAN.T_tblTEMP_PREDICT_SHORT_DED_SD))
                        {
                            strSQL = "DROP TABLE " + TDSMAN.Classes.TDSMAN.T_tblTEMP_PREDICT_SHORT_DED_SD;

                            dmlServiceTempDt2.J_ExecSql(dmlServiceTempDt2.J_pCommand, strSQL);
                        }
                        dmlServiceTempDt2.J_Commit();
                        dmlServiceTempDt2.Dispose();



                        // A second DMLService instance creates the table with an identity key and
                        // one row per salary record. Columns declared with J_DefaultValue.YES take
                        // their database default, so SHORT_DEDUCTION_AMOUNT and TAX_TO_PAY keep
                        // that default until the UPDATE below sets them.
                        DMLService dmlServiceTemp2 = new DMLService();
                        dmlServiceTemp2.J_BeginTransaction();
                        if (!dmlServiceTemp2.J_IsDatabaseObjectExist(TDSMAN.Classes.TDSMAN.T_tblTEMP_PREDICT_SHORT_DED_SD))
                        {
                            strSQL = "CREATE TABLE " + TDSMAN.Classes.TDSMAN.T_tblTEMP_PREDICT_SHORT_DED_SD + "  (\r\n                             " + cmnService.J_GetDataType("PREDICT_SHORT_DED_SD_ID", J_Identity.YES) + ",\r\n                             " + cmnService.J_GetDataType("BASIC_INFO_ID", J_ColumnType.Integer, J_DefaultValue.YES) + ",\r\n                             " + cmnService.J_GetDataType("ASST_ID", J_ColumnType.Integer, J_DefaultValue.YES) + ",\r\n                             " + cmnService.J_GetDataType("SL_NO", J_ColumnType.Integer, J_DefaultValue.YES) + ",\r\n                             " + cmnService.J_GetDataType("EMPLOYEE_ID", J_ColumnType.Integer, J_DefaultValue.YES) + ",\r\n                             " + cmnService.J_GetDataType("EMPLOYEE_PAN", J_ColumnType.String, 10, J_DefaultValue.YES) + ",\r\n                             " + cmnService.J_GetDataType("EMPLOYEE_NAME", J_ColumnType.String, 255, J_DefaultValue.YES) + ",\r\n                             " + cmnService.J_GetDataType("CATEGORY", J_ColumnType.String, 255, J_DefaultValue.YES) + ",\r\n                             "
                                + cmnService.J_GetDataType("SECTION_115BAC_FLAG", J_ColumnType.String, 255, J_DefaultValue.YES) + ",\r\n                             " + cmnService.J_GetDataType("TAXABLE_INCOME", J_ColumnType.Double, J_DefaultValue.YES) + ",\r\n                             " + cmnService.J_GetDataType("CURRENT_SALARY", J_ColumnType.Double, J_DefaultValue.YES) + ",\r\n                             " + cmnService.J_GetDataType("RELIEF_AMOUNT", J_ColumnType.Double, J_DefaultValue.YES) + ",\r\n                             " + cmnService.J_GetDataType("TAX_TO_PAY", J_ColumnType.Double, J_DefaultValue.YES) + ",\r\n                             " + cmnService.J_GetDataType("TDS_ENTERED", J_ColumnType.Double, J_DefaultValue.YES) + ",\r\n                             " + cmnService.J_GetDataType("SHORT_DEDUCTION_AMOUNT", J_ColumnType.Double, J_DefaultValue.YES) + ",\r\n "
                                + cmnService.J_GetDataType("REBATE_US_87A_AMOUNT", J_ColumnType.Double, J_DefaultValue.YES) + ")";

                            dmlServiceTemp2.J_ExecSql(dmlServiceTemp2.J_pCommand, strSQL);
                        }
                        dmlServiceTemp2.J_Commit();
                        dmlServiceTemp2.Dispose();


                        //Insert into predict data
                        DMLService dmlServiceTempInsert = new DMLService();
                        // Copies each salary row of this return together with its employee data.
                        // TDS_ENTERED is the sum of tax deducted, previous-employer tax,
                        // superannuation tax and TDS_US_192_2B_AMOUNT. The selected assessment id
                        // is written into ASST_ID as a constant.
                        strSQL = "INSERT INTO  " + TDSMAN.Classes.TDSMAN.T_tblTEMP_PREDICT_SHORT_DED_SD + " \r\n                                          (BASIC_INFO_ID,\r\n                                           ASST_ID,\r\n                                           SL_NO,\r\n                                           EMPLOYEE_ID, \r\n                                           EMPLOYEE_PAN, \r\n                                           EMPLOYEE_NAME, \r\n                                           CATEGORY,\r\n                                           SECTION_115BAC_FLAG,\r\n                                           TAXABLE_INCOME,\r\n                                           RELIEF_AMOUNT,\r\n                                           CURRENT_SALARY,\r\n                                           TDS_ENTERED,\r\n                                           REBATE_US_87A_AMOUNT) \r\n                               SELECT      TRN_SALARY_DETAILS.BASIC_INFO_ID             AS BASIC_INFO_ID, \r\n                                          " + Convert.ToInt32(VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) +
                                  ",\r\n                                           SL_NO,\r\n                                           MST_EMPLOYEE.EMPLOYEE_ID                     AS EMPLOYEE_ID,  \r\n                                           MST_EMPLOYEE.EMPLOYEE_PAN                    AS EMPLOYEE_PAN, \r\n                                           MST_EMPLOYEE.EMPLOYEE_NAME                   AS EMPLOYEE_NAME, \r\n                                           MST_EMPLOYEE.CATEGORY                        AS CATEGORY,  \r\n                                           TRN_SALARY_DETAILS.SECTION_115BAC_FLAG                        AS SECTION_115BAC_FLAG,  \r\n                                           TRN_SALARY_DETAILS.TOTAL_INCOME              AS TAXABLE_INCOME,\r\n                                           TRN_SALARY_DETAILS.US_89_LESS                AS RELIEF_AMOUNT,\r\n                                           TRN_SALARY_DETAILS.TAXABLE_AMOUNT            AS CURRENT_SALARY,\r\n                                           TRN_SALARY_DETAILS.TOTAL_TAX_DEDUCTED_AMOUNT + TRN_SALARY_DETAILS.PREVIOUS_TAX_DEDUCTED_TOTAL + TRN_SALARY_DETAILS.SUPER_ANN_TAX + TDS_US_192_2B_AMOUNT  AS TDS_ENTERED,\r\n                                           TRN_SALARY_DETAILS.REBATE_US_87A_AMOUNT      AS REBATE_US_87A_AMOUNT\r\n                               FROM        TRN_SALARY_DETAILS, \r\n                                           MST_EMPLOYEE\r\n                               WHERE       TRN_SALARY_DETAILS.EMPLOYEE_ID = MST_EMPLOYEE.EMPLOYEE_ID \r\n                               AND         TRN_SALARY_DETAILS.BASIC_INFO_ID = " + lngBasicInfoID;

                        // If the table is still missing after the create step, the handler returns
                        // without a message and without generating.
                        if (!(bool)dmlServiceTempInsert.J_IsDatabaseObjectExist(TDSMAN.Classes.TDSMAN.T_tblTEMP_PREDICT_SHORT_DED_SD))
                        {
                            return;
                        }
                        dmlServiceTempInsert.J_ExecSql(dmlServiceTempInsert.J_pCommand, strSQL);


                        //findout the BAL_TAX_PAYABLE
                        DataSet dsPredictShortDed2 = new DataSet();
                        strSQL = "SELECT PREDICT_SHORT_DED_SD_ID, \r\n                                      BASIC_INFO_ID, \r\n                                      ASST_ID, \r\n                                      EMPLOYEE_ID, \r\n                                      EMPLOYEE_PAN, \r\n                                      EMPLOYEE_NAME,\r\n                                      CATEGORY, \r\n                                      SECTION_115BAC_FLAG,\r\n                                      TAXABLE_INCOME, \r\n                                      RELIEF_AMOUNT, \r\n                                      TDS_ENTERED,\r\n                                      CURRENT_SALARY,\r\n                                      REBATE_US_87A_AMOUNT \r\n                               FROM   " + TDSMAN.Classes.TDSMAN.T_tblTEMP_PREDICT_SHORT_DED_SD + " ";

                        // The rows just inserted are read back through the command of
                        // dmlServiceTempInsert, so each DataRow carries its identity key for the
                        // UPDATE below.
                        dsPredictShortDed2 = dmlService.J_ExecSqlReturnDataSet(dmlServiceTempInsert.J_pCommand, strSQL);

                        double TAX_PAYABLE_ACC_TO_TAX_SLAB = 0;
                        double TAX_DEDUCTED_AND_DEPOSITED = 0;

                        double TAX_TO_PAY = 0;
                        double TAX_TO_PAY_BEFORE_REBATE = 0;
                        double TAX_TO_PAY_BEFORE_REBATE_OLD_TAX_REGIME = 0;

                        double SURCHARGE = 0;
                        double EDUCATION_CESS = 0;
                        double REBATE = 0;

                        // Each salary row gets an expected tax figure that is compared with the
                        // tax entered; only rows that fall short are updated.
                        foreach (DataTable dt in dsPredictShortDed2.Tables)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                //Predict Short Deduction
                                TAX_PAYABLE_ACC_TO_TAX_SLAB = TdsMan.CalculateIncomeTaxAmount(cmnService.J_ReturnInt32Value(dr["ASST_ID"].ToString()), dr["CATEGORY"].ToString(), cmnService.J_ReturnDoubleValue(dr["TAXABLE_INCOME"].ToString()), dr["SECTION_115BAC_FLAG"].ToString(), out SURCHARGE, out EDUCATION_CESS, out REBATE, out TAX_TO_PAY_BEFORE_REBATE, out TAX_TO_PAY_BEFORE_REBATE_OLD_TAX_REGIME);
                                // The slab tax is replaced by TAX_TO_PAY_BEFORE_REBATE from the
                                // out parameters, so the return value of CalculateIncomeTaxAmount
                                // is not used further.
                                TAX_PAYABLE_ACC_TO_TAX_SLAB = TAX_TO_PAY_BEFORE_REBATE;

                                double rebateUS87AAmt = 0;
                                if (Convert.ToInt32(VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 14)
                                {
                                    TAX_PAYABLE_ACC_TO_TAX_SLAB = TAX_TO_PAY_BEFORE_REBATE;

                                    // The rebate subtracted is the smaller of the rebate entered
                                    // on the salary row and the REBATE allowed by the calculation.
                                    // Example: 12,500 entered with 10,000 allowed gives 10,000;
                                    // 8,000 entered with 10,000 allowed gives 8,000.
                                    if (cmnService.J_ReturnDoubleValue(dr["REBATE_US_87A_AMOUNT"].ToString()) <= Convert.ToDouble(REBATE))
                                        rebateUS87AAmt = cmnService.J_ReturnDoubleValue(dr["REBATE_US_87A_AMOUNT"].ToString());
                                    else
                                        rebateUS87AAmt = Convert.ToDouble(REBATE);

                                    // Expected tax is slab tax plus surcharge plus cess, minus the
                                    // relief in US_89_LESS, minus the rebate. Example: 50,000 + 0
                                    // + 2,000 − 1,000 − 0 = 51,000.
                                    TAX_TO_PAY = TAX_PAYABLE_ACC_TO_TAX_SLAB + SURCHARGE + EDUCATION_CESS - cmnService.J_ReturnDoubleValue(dr["RELIEF_AMOUNT"].ToString()) - rebateUS87AAmt;

                                    // From assessment id 19, a positive old-regime figure takes
                                    // over. The difference between the old- and new-regime figures
                                    // is subtracted instead of the relief, which leaves new-regime
                                    // tax plus surcharge and cess, minus rebate. Example: old
                                    // 60,000, new 50,000, cess 2,000 and rebate 0 give 60,000 +
                                    // 2,000 − 10,000 = 52,000.
                                    if (cmnService.J_ReturnInt32Value(dr["ASST_ID"].ToString()) >= 19)
                                    {
                                        if (TAX_TO_PAY_BEFORE_REBATE_OLD_TAX_REGIME > 0)
                                        {
                                            TAX_PAYABLE_ACC_TO_TAX_SLAB = TAX_TO_PAY_BEFORE_REBATE_OLD_TAX_REGIME;
                                            TAX_TO_PAY = TAX_PAYABLE_ACC_TO_TAX_SLAB + SURCHARGE + EDUCATION_CESS - (TAX_TO_PAY_BEFORE_REBATE_OLD_TAX_REGIME - TAX_TO_PAY_BEFORE_REBATE) - rebateUS87AAmt;
                                        }
                                    }
                                }
                                else
                                {
                                    if (cmnService.J_ReturnDoubleValue(dr["REBATE_US_87A_AMOUNT"].ToString()) <= Convert.ToDouble(REBATE))
                                        rebateUS87AAmt = cmnService.J_ReturnDoubleValue(dr["REBATE_US_87A_AMOUNT"].ToString());
                                    else
                                        rebateUS87AAmt = Convert.ToDouble(REBATE);

                                    // Below assessment id 14 the same formula is used, without the
                                    // regime adjustment.
                                    TAX_TO_PAY = TAX_PAYABLE_ACC_TO_TAX_SLAB + SURCHARGE + EDUCATION_CESS - cmnService.J_ReturnDoubleValue(dr["RELIEF_AMOUNT"].ToString()) - rebateUS87AAmt;
                                }

                                //Entered Tax
                                TAX_DEDUCTED_AND_DEPOSITED = cmnService.J_ReturnDoubleValue(dr["TDS_ENTERED"].ToString());
                                // A shortfall is stored only when the tax entered is below the
                                // expected tax. Example: expected 52,000 with 48,000 entered
                                // stores SHORT_DEDUCTION_AMOUNT 4,000 and TAX_TO_PAY 52,000; with
                                // 53,000 entered the row is left unchanged.
                                if (TAX_DEDUCTED_AND_DEPOSITED < TAX_TO_PAY)
                                {
                                    double SHORT_DEDUCTION_AMOUNT = 0;
                                    SHORT_DEDUCTION_AMOUNT = TAX_TO_PAY - TAX_DEDUCTED_AND_DEPOSITED;

                                    // The amounts are joined into the statement as text in their
                                    // default string form, and the row is found by its identity
                                    // key.
                                    strSQL = "UPDATE " + TDSMAN.Classes.TDSMAN.T_tblTEMP_PREDICT_SHORT_DED_SD +
                                            " \r\n                                                                       SET   SHORT_DEDUCTION_AMOUNT = " + SHORT_DEDUCTION_AMOUNT + ",\r\n" +
                                            "                                                                             TAX_TO_PAY             = " + TAX_TO_PAY + "\r\n" +
                                            "                                                                       WHERE PREDICT_SHORT_DED_SD_ID = " + dr["PREDICT_SHORT_DED_SD_ID"].ToString();

                                    dmlService.J_ExecSql(dmlServiceTempInsert.J_pCommand, strSQL);
                                }
                            }
                        }
                        
                        
                        
                        //Check for predict short deduction in late return filing deduction for salary filings
                        strSQL = "SELECT COUNT(*) AS COUNT_PREDICT_SHORT_DED_SD FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_PREDICT_SHORT_DED_SD + " WHERE SHORT_DEDUCTION_AMOUNT > 0";
                        // Any stored shortfall above zero marks the return for the short-deduction
                        // default.
                        long cnt_PREDICT_SHORT_DED_SD = cmnService.J_ReturnInt64Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlServiceTempInsert.J_pCommand, strSQL)));
                        if (cnt_PREDICT_SHORT_DED_SD > 0)
                        {
                            blnStrLtFee = true;
                        }

                        dmlServiceTempInsert.Dispose();


                        // This is the second short-deduction test for 24Q in Q4. The CASE yields
                        // 20 percent of the taxable amount, rounded to whole units, only when the
                        // employee PAN is PANNOTAVBL, PANAPPLIED or PANINVALID, or its
                        // MST_VERIFIED_PAN status is 1 or 2. For any other employee the CASE is
                        // NULL, the comparison is not true, and the row is not counted.
                        if (J_Var.J_pDatabaseType == TDSMAN.Classes.J_DatabaseType.SqlServer)
                            strCondTax = "CASE WHEN " + strDeducteeTable + "." + strpan + " = 'PANNOTAVBL' OR " + strDeducteeTable + "." + strpan + " = 'PANAPPLIED' OR " + strDeducteeTable + "." + strpan + " = 'PANINVALID'  OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2)  THEN ROUND((TRN_SALARY_DETAILS.TAXABLE_AMOUNT * 20 ) / 100, 0) END";
                        else if (J_Var.J_pDatabaseType == TDSMAN.Classes.J_DatabaseType.MsAccess)
                        {
                            strCondTax = "IIF(" + strDeducteeTable + "." + strpan + " = 'PANNOTAVBL' OR " + strDeducteeTable + "." + strpan + " = 'PANAPPLIED' OR " + strDeducteeTable + "." + strpan + " = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2), ROUND(VAL(FORMAT((TRN_SALARY_DETAILS.TAXABLE_AMOUNT * 20 ) / 100, '0')),0))";
                        }

                        // Counts salary rows whose TOTAL_TAX_DEDUCTED_AMOUNT is below that 20
                        // percent figure. Example: a taxable amount of 300,000 with PAN PANAPPLIED
                        // needs 60,000, so a deducted amount of 45,000 is counted and sets
                        // blnStrLtFee.
                        strSQL = "SELECT COUNT(*) " + "\r\n" + "" + "\r\n" + "                               FROM   ((TRN_SALARY_DETAILS " + "\r\n" + "" + "\r\n" + "                               INNER JOIN " + strDeducteeTable + "\r\n" + "" + "\r\n" + "                                   ON TRN_SALARY_DETAILS.EMPLOYEE_ID    = " + strDeducteeTable + "." + strdedccode + ") " + "\r\n" + "" + "\r\n" + "                               LEFT JOIN MST_VERIFIED_PAN" + "\r\n" + "" + "\r\n" + "                                   ON  " + strDeducteeTable + "." + strpan + " = MST_VERIFIED_PAN.PAN)" + "\r\n" + "" + "\r\n" + "                               WHERE  TRN_SALARY_DETAILS.BASIC_INFO_ID = " + lngBasicInfoID + " AND    TRN_SALARY_DETAILS.TOTAL_TAX_DEDUCTED_AMOUNT < " + strCondTax + " ";
                        int intInterestCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
                        
                        if (intInterestCount > 0)
                        {
                            if (intInterestCount > (int)0)
                            {
                                blnStrLtFee = true;
                            }
                        }
                                    
                        #endregion Predict Short Deduction
                        #endregion Interest Calculation
                    }
					else if (strFormNo == T_FormNo.F24Q)
					{
						// For Form 24Q outside this salary path, the same 20 percent test is
						// applied to each deductee row's PAYMENT_AMOUNT against its
						// TAX_DEPOSITED_AMOUNT. Example: a payment of 40,000 with PANINVALID
						// expects 8,000, so 6,000 deposited is counted.
						if (J_Var.J_pDatabaseType == TDSMAN.Classes.J_DatabaseType.SqlServer)
                            strCondTax = "CASE WHEN " + strDeducteeTable + "." + strpan + " = 'PANNOTAVBL' OR " + strDeducteeTable + "." + strpan + " = 'PANAPPLIED' OR " + strDeducteeTable + "." + strpan + " = 'PANINVALID'  OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2)  THEN ROUND((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * 20 ) / 100,0) END";
                        else if (J_Var.J_pDatabaseType == TDSMAN.Classes.J_DatabaseType.MsAccess)
                        {
                            strCondTax = "IIF(" + strDeducteeTable + "." + strpan + " = 'PANNOTAVBL' OR " + strDeducteeTable + "." + strpan + " = 'PANAPPLIED' OR " + strDeducteeTable + "." + strpan + " = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2), ROUND(VAL(FORMAT((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * 20 ) / 100, '0')),0))";
                        }

                        strSQL = "SELECT COUNT(*) " + "\r\n" + "" + "\r\n" + "                               FROM   ((TRN_DEDUCTEE_DETAILS " + "\r\n" + "" + "\r\n" + "                               INNER JOIN " + strDeducteeTable + "\r\n" + "" + "\r\n" + "                                   ON TRN_DEDUCTEE_DETAILS.PARTY_ID    = " + strDeducteeTable + "." + strdedccode + ") " + "\r\n" + "" + "\r\n" + "                               LEFT JOIN MST_VERIFIED_PAN" + "\r\n" + "" + "\r\n" + "                                   ON  " + strDeducteeTable + "." + strpan + " = MST_VERIFIED_PAN.PAN)" + "\r\n" + "" + "\r\n" + "                               WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + lngBasicInfoID + " AND    TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT < " + strCondTax + " ";
                        int intInterestCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
                        if (intInterestCount > 0)
                        {
                            if (intInterestCount > (int)0)
                            {
                                blnStrLtFee = true;
                            }
                        }
                    }
                    else if (strFormNo != T_FormNo.F27Q)
                    {
                        // For other forms except 27Q, the expected tax uses the first matching
                        // rate. INVALID_PAN_RATE applies to placeholder or flagged PANs.
                        // COMPLIANCE_HIGHER_RATE applies when COMPLIANCE_HIGHER_RATE_FLAG is 1 and
                        // the payment falls on or after the cutoff in the query. NON_COMPANY_RATE
                        // applies when the fourth PAN character is P or H, and COMPANY_RATE
                        // applies otherwise. Each gives payment × rate / 100, rounded to round_up
                        // digits in three of the branches.
                        if (J_Var.J_pDatabaseType == TDSMAN.Classes.J_DatabaseType.SqlServer)
                            strCondTax = "CASE WHEN " + strDeducteeTable + "." + strpan + " = 'PANNOTAVBL' OR " + strDeducteeTable + "." + strpan + " = 'PANAPPLIED' OR " + strDeducteeTable + "." + strpan + " = 'PANINVALID'  OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2)  THEN ROUND((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE ) / 100,0)" +
                                "\r\n                                                   ELSE  CASE" +
                                "\r\n\t\t\t                                        WHEN " + strDeducteeTable + ".COMPLIANCE_HIGHER_RATE_FLAG = 1 AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= '07/01/2021' THEN Round(( trn_deductee_details.payment_amount *" +
                                "\r\n                                                                             mst_nonsalary_tax_slab.COMPLIANCE_HIGHER_RATE ) / 100," + round_up + ")" +
                                "\r\n                                               ELSE CASE WHEN SUBSTRING(" + strDeducteeTable + "." + strpan + ", 4, 1) = 'P' OR SUBSTRING(" + strDeducteeTable + "." + strpan + ", 4, 1) = 'H'   THEN ROUND((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE ) / 100," + round_up + ")" +
                                "\r\n                                               ELSE ROUND((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.COMPANY_RATE ) / 100," + round_up + ") END END END";
                        else if (J_Var.J_pDatabaseType == TDSMAN.Classes.J_DatabaseType.MsAccess)
                        {
                            // Access form of the same nested choice, using IIF and MID, with
                            // J_DateOperator placed around the cutoff date.
                            strCondTax = "IIF(" + strDeducteeTable + "." + strpan + " = 'PANNOTAVBL' OR " + strDeducteeTable + "." + strpan + " = 'PANAPPLIED' OR " + strDeducteeTable + "." + strpan + " = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2), ROUND(((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE ) / 100)," + round_up + "), " +
                                "\r\n                                               iif(" + strDeducteeTable + ".COMPLIANCE_HIGHER_RATE_FLAG = 1 AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + cmnService.J_DateOperator() + "07/01/2021" + cmnService.J_DateOperator() + ", Round((( trn_deductee_details.payment_amount * mst_nonsalary_tax_slab.COMPLIANCE_HIGHER_RATE) / 100), " + round_up + ")," +
                                "\r\n                                    IIF(MID(" + strDeducteeTable + "." + strpan + ", 4, 1) = 'P' OR MID(" + strDeducteeTable + "." + strpan + ", 4, 1) = 'H', ROUND(((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE ) / 100)," + round_up + "), " +
                                "\r\n                                    ROUND(((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.COMPANY_RATE ) / 100)," + round_up + "))))";
                        }

                        // Rate rows are joined on SECTION_ID and limited to slabs whose FROM_DATE
                        // to TO_DATE range contains the payment date. Only rows with verified
                        // status 1 or 2, or one of the listed REASON_ID values, are counted.
                        // Example: a payment of 100,000 at a company rate of 2 expects 2,000; with
                        // status 1 and 1,500 deposited, the row is counted.
                        strSQL = "SELECT COUNT(*) " + "\r\n" + "" + "\r\n" + "                               FROM   (((TRN_DEDUCTEE_DETAILS " + "\r\n" + "" + "\r\n" + "                               INNER JOIN " + strDeducteeTable + "\r\n" + "" + "\r\n" + "                                   ON TRN_DEDUCTEE_DETAILS.PARTY_ID    = " + strDeducteeTable + "." + strdedccode + ") " + "\r\n" + "" + "\r\n" + "                               INNER JOIN MST_NONSALARY_TAX_SLAB" + "\r\n" + "" + "\r\n" + "                                   ON  TRN_DEDUCTEE_DETAILS.SECTION_ID = MST_NONSALARY_TAX_SLAB.SECTION_ID)  " + "\r\n" + "" + "\r\n" + "                               LEFT JOIN MST_VERIFIED_PAN" + "\r\n" + "" + "\r\n" + "                                   ON  " + strDeducteeTable + "." + strpan + " = MST_VERIFIED_PAN.PAN)" + "\r\n" + "" 
                            + "\r\n" + "                               WHERE  TRN_DEDUCTEE_DETAILS.PAYMENT_DATE BETWEEN MST_NONSALARY_TAX_SLAB.FROM_DATE AND MST_NONSALARY_TAX_SLAB.TO_DATE" 
                                + "\r\n" + "                               AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + lngBasicInfoID + " AND    TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT < " + strCondTax + " " 
                                + "\r\n" + "                               AND    (MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2) OR TRN_DEDUCTEE_DETAILS.REASON_ID IN (3,7,15,4,12,17,20))";

                        int intInterestCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
                        if (intInterestCount > 0)
                        {
                            if (intInterestCount > (int)0)
                            {
                                blnStrLtFee = true;
                            }
                        }
                    }
					#region Interest Calculation
					// Sets the monthly interest rate for late deposit: 1 percent for Form 27EQ and
					// 1.5 percent for every other form.
					double intrate = 0;
					if (strFormNo == T_FormNo.F27EQ)
					{
						intrate = 0.01;
					}
					else
					{
						intrate = 0.015;
					}

					if (J_Var.J_pDatabaseType == TDSMAN.Classes.J_DatabaseType.SqlServer)
					{
						// Builds the due date for deposit per deductee row. It is the payment date
						// when there is no deducted date, otherwise a fixed day of the month after
						// deduction. The day is made by prefixing the day text to the last eight
						// characters of the next month's dd/mm/yyyy form, so day 20 of month 5
						// becomes 07 followed by /06/ and the year. Month 3 uses day 07 in Q4 when
						// the deductor type text starts with A or S, and day 30 otherwise. One
						// listed month and year uses day 10. txtDeductorType.Text needs at least
						// one character here.
						if (cmbQuarter.Text == QUARTER.Q4 && (txtDeductorType.Text.Substring(0, 1) == "A" || txtDeductorType.Text.Substring(0, 1) == "S"))
							strcondinterest = "CONVERT(DATETIME,\r\n                                            CASE WHEN TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NULL \r\n                                                 THEN CAST(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE AS CHAR)\r\n                                                 ELSE CASE WHEN MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 9 AND YEAR(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2014 \r\n                                                           THEN CONVERT(CHAR(10),'10' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103)\r\n                                                           ELSE CASE WHEN MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3 \r\n                                                                     THEN CONVERT(CHAR(10),'07' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103)\r\n                                                                     ELSE CONVERT(CHAR(10),'07' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103) \r\n                                                                END \r\n                                                      END \r\n                                            END,103) ";
						else
							strcondinterest = "CONVERT(DATETIME,\r\n                                            CASE WHEN TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NULL \r\n                                                 THEN CAST(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE AS CHAR)\r\n                                                 ELSE CASE WHEN MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 9 AND YEAR(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2014 \r\n                                                           THEN CONVERT(CHAR(10),'10' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103)\r\n                                                           ELSE CASE WHEN MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3 \r\n                                                                     THEN CONVERT(CHAR(10),'30' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103)\r\n                                                                     ELSE CONVERT(CHAR(10),'07' + RIGHT(CONVERT(CHAR(10),DATEADD(MONTH, 1,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)),103),8),103) \r\n                                                                END \r\n                                                      END \r\n                                            END,103) ";

						// The rate is halved for deductions in three listed months of one year
						// whose challan was deposited by a cutoff date; all other rows use
						// intrate. Example: 0.015 becomes 0.0075 for those rows. Both rates are
						// written into the SQL as text by double.ToString().
						strCondCHAPRATE = " CASE WHEN (MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3 AND YEAR(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2020 AND TRN_CHALLAN.DEPOSIT_DATE <= '06/30/2020')\r\n                                                    OR (MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 4 AND YEAR(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2020 AND TRN_CHALLAN.DEPOSIT_DATE <= '06/30/2020')\r\n                                                    OR (MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 5 AND YEAR(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2020 AND TRN_CHALLAN.DEPOSIT_DATE <= '06/30/2020') THEN " + intrate / 2 + " ELSE " + intrate.ToString() + " END ";

						// On SQL Server, a row is late when its deposit date, compared as YYYYMMDD
						// text, is after the due date, and rows without a deducted date are
						// excluded. Its interest is counted as in the Access query below.
						strSQL = "SELECT SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT * " + strCondCHAPRATE + " * (CASE WHEN DAY(DATEADD(DAY, 1, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE)) = 1 THEN DATEDIFF(MONTH, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, TRN_CHALLAN.DEPOSIT_DATE) ELSE 1 + DATEDIFF(MONTH, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, TRN_CHALLAN.DEPOSIT_DATE) END)) AS LATE_FEE " + "\r\n" + "" + "\r\n" + "                           FROM   TRN_CHALLAN, " + "\r\n" + "" + "\r\n" + "                                  TRN_DEDUCTEE_DETAILS " + "\r\n" + "" + "\r\n" + "                           WHERE  TRN_DEDUCTEE_DETAILS.CHALLAN_ID = TRN_CHALLAN.CHALLAN_ID " + "\r\n" + "" + "\r\n" + "                           AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + lngBasicInfoID + " " + "\r\n" + "" + "\r\n" + "                           AND    CONVERT(CHAR(8),TRN_CHALLAN.DEPOSIT_DATE,112) > CONVERT(CHAR(8)," + strcondinterest + ",112) " + "\r\n" + "" + "\r\n" + "                           AND    TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL";
					}
					else if (J_Var.J_pDatabaseType == TDSMAN.Classes.J_DatabaseType.MsAccess)
					{
						// Access form of the due date. It matches SQL Server except that the
						// month-3 rule also requires a FORM_NO other than 27EQ, which is why
						// TRN_BASIC_INFO is joined into the query below.
						if (cmbQuarter.Text == QUARTER.Q4 && (txtDeductorType.Text.Substring(0, 1) == "A" || txtDeductorType.Text.Substring(0, 1) == "S"))
							strcondinterest = "IIF(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NULL, TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, IIF((MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 9 and YEAR(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2014) , CDATE(\"10\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)), IIF(MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3 AND TRN_BASIC_INFO.FORM_NO <>'27EQ', CDATE(\"07\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)), CDATE(\"07\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)) )))";
						else
							strcondinterest = "IIF(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NULL, TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, IIF((MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 9 and YEAR(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2014) , CDATE(\"10\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)), IIF(MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3 AND TRN_BASIC_INFO.FORM_NO <>'27EQ', CDATE(\"30\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)), CDATE(\"07\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)) )))";

						// Access form of the halved-rate rule, using # date literals.
						strCondCHAPRATE = "(IIF((MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3 AND YEAR(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2020 AND TRN_CHALLAN.DEPOSIT_DATE <= #30/06/2020#)\r\n                                                    OR (MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 4 AND YEAR(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2020 AND TRN_CHALLAN.DEPOSIT_DATE <= #30/06/2020#)\r\n                                                    OR (MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 5 AND YEAR(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 2020 AND TRN_CHALLAN.DEPOSIT_DATE <= #30/06/2020#)," + intrate / 2 + "," + intrate.ToString() + "))";

						// Interest is TAX_DEPOSITED_AMOUNT × rate × months. When the deducted date
						// is the last day of its month, months is the month difference to the
						// deposit date; otherwise it is one more. Example: 10,000 deducted on day
						// 15 and deposited two calendar months later at 1.5 percent gives 10,000 ×
						// 0.015 × 3 = 450; deducted on the last day, it gives × 2 = 300. Only rows
						// deposited after their due date and having a deducted date are summed.
						strSQL = "SELECT SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT * " + strCondCHAPRATE + " * (IIF(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE = DateSerial(Year(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE), Month(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) + 1, 1) - 1, DATEDIFF(\"M\"," + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "," + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "), 1 + DATEDIFF(\"M\"," + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "," + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")))) AS LATE_FEE " + "\r\n" + "" + "\r\n" + "                                   FROM   TRN_BASIC_INFO, " + "\r\n" + "" + "\r\n" + "                                          TRN_CHALLAN, " + "\r\n" + "" + "\r\n" + "                                          TRN_DEDUCTEE_DETAILS " + "\r\n" + "" + "\r\n" + "                                   WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID" + "\r\n" + "" + "\r\n" + "                                   AND    TRN_DEDUCTEE_DETAILS.CHALLAN_ID    = TRN_CHALLAN.CHALLAN_ID " + "\r\n" + "" + "\r\n" + "                                   AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + lngBasicInfoID + " AND    TRN_CHALLAN.DEPOSIT_DATE   > " + strcondinterest + " " + "\r\n" + "                               AND    TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL";
					}

					// Sums the late-deposit interest over all late rows; a NULL sum, when there
					// are no late rows, goes through J_ReturnDoubleValue.
					double intestmonthamt = cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
                    
					// Reads the total interest the user has allocated on the challans of this
					// return.
					strSQL = "SELECT SUM(INTEREST_ALLOCATED) FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + lngBasicInfoID + " ";
					double intupload = cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

					// Example: computed interest of 450 against 300 allocated raises
					// blnStrIntMoreThanAllocated; an equal or smaller amount leaves it false.
					if (intestmonthamt > intupload)
					{
                        blnStrIntMoreThanAllocated = true;
					}

					// Counts deductee rows deducted after their payment date whose
					// MST_REASON.REASON is not 'Y'. Any such row makes the late-deduction amount
					// worth computing below.
					strSQL = "SELECT COUNT(*) AS LATE_DEDUCTIONS " + "\r\n" + "" + "\r\n" + "                                FROM   TRN_DEDUCTEE_DETAILS , MST_REASON" + "\r\n" + "" + "\r\n" + "                                WHERE TRN_DEDUCTEE_DETAILS.REASON_ID = MST_REASON.REASON_ID" + "\r\n" + "" + "\r\n" + "                                AND TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + lngBasicInfoID + "" + "\r\n" + "" + "\r\n" + "                                AND TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE  > TRN_DEDUCTEE_DETAILS.PAYMENT_DATE" + "\r\n" + "" + "\r\n" + "                                AND TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL " + "\r\n" + "" + "\r\n" + "                                AND MST_REASON.REASON <> 'Y'";
					long intlateded = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));


					if (intlateded > 0)
					{
						blnStrLateReasonWhyReq = true;
					}

					if (blnStrLateReasonWhyReq)
					{
						// Late-deduction interest is 1 percent per month of TAX_DEPOSITED_AMOUNT,
						// counting months from the payment date to the deducted date, plus one.
						// Example: 5,000 deducted two months after payment gives 5,000 × 0.01 × 3
						// = 150. Unlike the count above, this sum has no REASON filter.
						if (J_Var.J_pDatabaseType == TDSMAN.Classes.J_DatabaseType.SqlServer)
							strSQL = "SELECT  SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT * 0.01 * (\r\n                                               1 + DATEDIFF(MONTH,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 103),CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103))))  AS LATE_FEE " + "\r\n" + "" + "\r\n" + "                                       FROM    TRN_DEDUCTEE_DETAILS,                       " + "\r\n" + "" + "\r\n" + "                                               TRN_CHALLAN, " + "\r\n" + "" + "\r\n" + "                                               TRN_BASIC_INFO" + "\r\n" + "" + "\r\n" + "                                       WHERE   TRN_DEDUCTEE_DETAILS.CHALLAN_ID    = TRN_CHALLAN.CHALLAN_ID " + "\r\n" + "" + "\r\n" + "                                       AND     TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " + "\r\n" + "" + "\r\n" + "                                       AND     TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL " + "\r\n" + "" + "\r\n" + "                                       AND     TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE > TRN_DEDUCTEE_DETAILS.PAYMENT_DATE" + "\r\n" + "" + "\r\n" + "                                       AND     TRN_BASIC_INFO.BASIC_INFO_ID       = " + lngBasicInfoID + " ";
						else if (J_Var.J_pDatabaseType == TDSMAN.Classes.J_DatabaseType.MsAccess)
							strSQL = "SELECT  SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT * 0.01 * (\r\n                                               1 + DATEDIFF('m'," + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "," + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "))) AS LATE_FEE " + "\r\n" + "" + "\r\n" + "                                       FROM    TRN_DEDUCTEE_DETAILS,                       " + "\r\n" + "" + "\r\n" + "                                               TRN_CHALLAN, " + "\r\n" + "" + "\r\n" + "                                               TRN_BASIC_INFO" + "\r\n" + "" + "\r\n" + "                                       WHERE   TRN_DEDUCTEE_DETAILS.CHALLAN_ID    = TRN_CHALLAN.CHALLAN_ID " + "\r\n" + "" + "\r\n" + "                                       AND     TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " + "\r\n" + "" + "\r\n" + "                                       AND     TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL " + "\r\n" + "" + "\r\n" + "                                       AND     TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE  > TRN_DEDUCTEE_DETAILS.PAYMENT_DATE" + "\r\n" + "" + "\r\n" + "                                       AND     TRN_BASIC_INFO.BASIC_INFO_ID       = " + lngBasicInfoID + " ";

                        double lateded = cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                        // The flag is kept only when late-deduction interest plus late-deposit
                        // interest exceeds the allocated interest. Example: 150 + 450 = 600
                        // against 700 allocated clears it; against 500 allocated it stays set.
                        double interestFee = lateded + intestmonthamt;
                        if (interestFee > intupload) blnStrLateReasonWhyReq = true; else blnStrLateReasonWhyReq = false;
					}
                                           
					#endregion


                    
					#region  Return Filing Status
					// Stores the last filing date that T_ReturnFilingLastDate computes from the
					// quarter, financial year, deductor type, assessment id and form, so later
					// steps read one stored value.
					strSQL = "UPDATE TRN_BASIC_INFO SET RETURN_LAST_DATE ='" + TdsMan.T_ReturnFilingLastDate(cmbQuarter.Text, TdsMan.ReturnFinancialYear(Convert.ToInt32(VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex))), TdsMan.GetDeductorType(Convert.ToInt32(VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex))), Convert.ToInt32(VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), strFormNo) + "' WHERE BASIC_INFO_ID = " + lngBasicInfoID;
					dmlService.J_ExecSql(strSQL);


					// Reads the stored date back in DD/MM/YYYY form so J_ConvertToIntYYYYMMDD can
					// parse it.
					strSQL = "SELECT " + cmnService.J_SQLDBFormat("RETURN_LAST_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID;
					string strFilingliastdt = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

					// Both dates are turned into yyyymmdd integers, so a larger integer means a
					// later day. A server date after the last date sets blnFilingDateLate; the
					// same day does not.
					if (dtService.J_ConvertToIntYYYYMMDD(J_ReturnServerDate()) > dtService.J_ConvertToIntYYYYMMDD(strFilingliastdt))
                        blnFilingDateLate = true;

                    // T_Insert_Update_PredictDefaultsAccess_Datetime records status 2 when
                    // potential defaults were found and status 1 when none were, before the user
                    // is asked anything.
                    if (blnStrLateReasonWhyReq || blnStrLtFee || blnStrIntMoreThanAllocated || blnFilingDateLate)
					{
                        TdsMan.T_Insert_Update_PredictDefaultsAccess_Datetime(dmlService.J_pCommand, lngBasicInfoID, false, 2);
                        // Yes opens prediction through btnPredictDefaults_Click and stops the
                        // handler; No falls through to generation.
                        if (cmnService.J_UserMessage("This return is having potential defaults.\n\nClick on 'Yes' to predict defaults for this return, else click on 'No' to continue with return generation.", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            btnPredictDefaults_Click(eventSender, eventArgs);
                            return;
                        }
                    }
                    else
                        TdsMan.T_Insert_Update_PredictDefaultsAccess_Datetime(dmlService.J_pCommand, lngBasicInfoID, false, 1);

                    #endregion
                    // Generation runs in btnGenerateReturns_Click with the same sender and
                    // arguments. The step labels then highlight Generate Returns, and the user
                    // manual icon is shown.
                    btnGenerateReturns_Click(eventSender, eventArgs);

                    lblSelectReturn.ForeColor = Color.DarkGray;
                    lblGenerateReturns.ForeColor = Color.DodgerBlue;

                    pctUserManual.Visible = true;

                    #endregion Predicted Defaults	
                }
				else
				{

                    // View-mode branch: resets the labels, tabs and toolbar without changing the
                    // database, and releases the basic-info entry at the end.
                    lblMode.Text = "View Mode";
                    lblMode.ForeColor = Color.Yellow;

                    lblSearchMode.Text = "Basic Information";
                    tbcCompany.SelectTab(tbpBasicInformation);

                    // OrphanEntry decides which tab is selected in passing; the final SelectTab
                    // below leaves Basic Information showing in every case.
                    if (OrphanEntry == 1)
                    {
                        tbcCompany.SelectTab(tbpDeducteeDetails);
                    }
                    else if (OrphanEntry == 2)
                    {
                        tbcCompany.SelectTab(tbpChallanDetails);
                    }
                    else
                    {
                        tbcCompany.SelectTab(tbpChallanDetails);
                    }

                    tbcCompany.SelectTab(tbpBasicInformation);
                    lblSelectReturn.ForeColor = Color.DodgerBlue;
                    lblEnterChallan.ForeColor = Color.DarkGray;
                    lblEnterDeductee.ForeColor = Color.DarkGray;

                    // cmbMain_SelectedIndexChanged is called directly to refresh what depends on
                    // the main selector after the mode change.
                    cmbMain_SelectedIndexChanged(eventSender, eventArgs);

                    BtnSave.Enabled = false;
                    BtnSave.BackColor = Color.LightGray;

                    lstCertificateNoHelp.Visible = false;

                    grp194NFOptions.Visible = false;
                    grp194NFTForm26Q27Q.Visible = false;

                    // A positive OrphanEntry switches the form to tagging. Only Delete stays
                    // active, relabelled to tag employees for Form 24Q and deductees for other
                    // forms, and the other toolbar buttons and groups are hidden.
                    if (OrphanEntry > 0)
                    {
                        btnChallanDeducteeEntry.Text = "Enter Deductee Records";

                        BtnCancel.Enabled = false;
                        BtnCancel.BackColor = Color.LightGray;

                        BtnSave.Visible = false;
                        BtnSort.Visible = false;
                        BtnEdit.Visible = false;
                        BtnSearch.Visible = false;
                        BtnRefresh.Visible = false;
                        BtnCancel.Visible = false;
                        btnPredictDefaults.Visible = false;

                        BtnDelete.Enabled = true;
                        BtnDelete.BackColor = Color.Lavender;
                        if (strFormNo == "24Q")
                            BtnDelete.Text = "Tag Employee(s)";
                        else
                            BtnDelete.Text = "Tag Deductee(s)";
                        BtnDelete.Width = 170;

                        grpLastProvisionalReceiptNo.Visible = false;
                        grpAddressChange.Visible = false;
                        grpReturnFilingStatus.Visible = false;
                        grpMain.Enabled = true;

                    }
                    else
                    {
                        // Without orphan entries, the toolbar buttons are disabled and greyed and
                        // the search groups are hidden; only the entry button caption is set for
                        // the form. The && in the caption shows as a single ampersand on the
                        // button.
                        if (strFormNo == "24Q")
                            btnChallanDeducteeEntry.Text = "Challan && Employee Entry";
                        else
                            btnChallanDeducteeEntry.Text = "Challan && Deductee Entry";

                        BtnEdit.Enabled = false;
                        BtnEdit.BackColor = Color.LightGray;
                        BtnDelete.Enabled = false;
                        BtnDelete.BackColor = Color.LightGray;
                        BtnSearch.Enabled = false;
                        BtnSearch.BackColor = Color.LightGray;
                        BtnSort.Enabled = false;
                        BtnSort.BackColor = Color.LightGray;
                        BtnRefresh.Enabled = false;
                        BtnRefresh.BackColor = Color.LightGray;
                        grpSearch.Visible = false;
                        grpSearchDeductee.Visible = false;
                        lblMsgDisplay.Visible = false;
                        grpMain.Enabled = true;
                    }

                    // FreeBasicInfoEntry releases the basic-info entry; its result only decides
                    // the return at the very end of the branch.
                    if (!(bool)TdsMan.FreeBasicInfoEntry()) 
                        return;
                }
			}
			catch (Exception exc)
			{
                // Any exception, including SQL errors from the built queries, is reported by
                // showing its message only.
                cmnService.J_UserMessage(exc.Message);
			}
		}
	}
}
