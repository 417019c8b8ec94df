using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Compatibility.VB6;
using System.Data;
using TDSMAN.Classes;

namespace TDSMAN.FormTrn
{
	public partial class TrnExcelImport : TDSMAN.FormGen.GenForm
	{
		//*********************************************************//
		//*******PROCEDURE TO LOAD THE DEDUCTEE DETAILS GRID*******//
		//*********************************************************//
		private bool LoadDeducteeDetailsGrid(long ChallanId)
		{
			try
			{

				// There is one header entry per selected column, in the same order as the SELECT
				// list below. The hidden ID column comes first with width 0.
				string[,] arrColumHead = {{"DeducteeDetailsID", "0", "", "Right", "", "", ""}, {"Srl No.", "100", "S", "", "", "", ""}, {"PAN", "100", "S", "", "", "", ""}, {"Name", "250", "S", "", "", "", ""}, {"Date", "100", "dd/MM/yyyy", "", "", "", ""}, {"Amount Paid", "100", "0.00", "R", "", "", "T"}, {"Total TDS", "100", "0.00", "R", "", "", "T"}, {"TDS Deposited", "100", "0.00", "R", "", "", "T"}};
				
				
				strOrderBy = "TEMP_DEDUCTEE_DETAILS.DEDUCTEE_DETAILS_ID";
				
				
				// Deductees are linked to the chosen challan through the challan serial number,
				// not by ID. CDBL makes the amounts numeric so the 0.00 format can apply.
				strQuery = "SELECT TEMP_DEDUCTEE_DETAILS.DEDUCTEE_DETAILS_ID      AS DEDUCTEE_DETAILS_ID,       TEMP_DEDUCTEE_DETAILS.DEDUCTEE_SERIAL_NO        AS SERIAL_NO,       TEMP_DEDUCTEE_DETAILS.DEDUCTEE_PAN              AS PAN,       TEMP_DEDUCTEE_DETAILS.DEDUCTEE_NAME             AS NAME,     " + cmnService.J_SQLDBFormat("TEMP_DEDUCTEE_DETAILS.DATE_PAYMENT", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DATE_PAYMENT,       CDBL(TEMP_DEDUCTEE_DETAILS.AMOUNT_PAID)         AS AMOUNT_PAID,       CDBL(TEMP_DEDUCTEE_DETAILS.TOTAL_TAX_DEDUCTED)  AS TOTAL_TAX_DEDUCTED,       CDBL(TEMP_DEDUCTEE_DETAILS.TOTAL_TAX_DEPOSITED) AS TOTAL_TAX_DEPOSITED FROM   TEMP_DEDUCTEE_DETAILS,       TEMP_CHALLAN_DETAILS WHERE  TEMP_DEDUCTEE_DETAILS.CHALLAN_SERIAL_NO = TEMP_CHALLAN_DETAILS.RUNNING_SERIAL_NO AND    TEMP_CHALLAN_DETAILS.CHALLAN_DETAILS_ID = " + ChallanId;
				
				strSQL = strQuery + " ORDER BY " + strOrderBy;
				//CALLING SERVICE PROCEDURE
				if (!(dsetGridClone == null))
				{
					// The previous grid data is cleared before it is replaced by the new result.
					dsetGridClone.Clear();
				}
				dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewDeductee, strSQL, arrColumHead);
				return true;
				//ERROR HANDLING
			}
			catch
			{
				// Any error is reported only as false, with no detail.
				return false;
			}
		}
		
		//********************************************//
		//*******PROCEDURE TO LOAD THE SD GRID*******//
		//********************************************//
		private void LoadSDGrid()
		{
			string[,] arrColumHead = { { "DeducteeDetailsID", "0", "", "Right", "", "", "" }, { "Srl No.", "25", "S", "", "", "", "" }, { "PAN", "85", "S", "", "", "", "" }, { "Employee Name", "240", "S", "", "", "", "" }, { "Category", "100", "S", "", "", "", "" }, { "From Date", "80", "dd/MM/yyyy", "", "", "", "" }, { "To Date", "80", "dd/MM/yyyy", "", "", "", "" }, { "Total Salary", "100", "0.00", "R", "", "", "T" }, { "Total TDS Deducted", "100", "0.00", "R", "", "", "T" }, { "Shortfall/Excess", "100", "0.00", "R", "", "", "T" } };

			// The category codes G, W, S and empty are mapped to display labels through a CASE
			// expression.
			string[,] arrCat = { { "CATEGORY = 'G'", "F", "General", "T" }, { "CATEGORY = 'W'", "F", "Woman", "T" }, { "CATEGORY = 'S'", "F", "SeniorCitizen", "T" }, { "CATEGORY = ''", "F", "", "T" } };
			strOrderBy = "RUNNING_SERIAL_NO_ORDER";
			
			strQuery = "SELECT SALARY_DETAILS_ID        AS DETAILS_ID,       RUNNING_SERIAL_NO_ORDER   AS SERIAL_NO,       EMPLOYEE_PAN              AS PAN,       EMPLOYEE_NAME             AS NAME,     " + cmnService.J_SQLDBFormat(arrCat, J_SQLColFormat.Case_End) + " AS CAT,     " + cmnService.J_SQLDBFormat("FROM_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS FROM_D,     " + cmnService.J_SQLDBFormat("TO_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "  AS TO_D,       CDBL(TS_BALANCE)          AS TOTAL_SALARY,       CDBL(TOTAL_TDS_DEDUCTED)  AS TOTAL_TDS,       CDBL(SHORTFALL_TAX)       AS SHORTFALL FROM   TEMP_SALARY_DETAILS ";
			
			strSQL = strQuery + "ORDER BY " + strOrderBy;
			//CALLING SERVICE PROCEDURE
			if (!(dsetGridClone == null))
			{
				dsetGridClone.Clear();
			}
			dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewSD, strSQL, arrColumHead);
		}
		
		//--SECTION TO INSERT DATA IN CHALLAN FROM TEMP DATABASE------------//
		
		private bool INSERT_CHALLAN_DATA(long BasicInfoID)
		{
			System.Data.IDataReader data = null; //READER TO CHECK DATA
			int TransferChallanID = 0; //FLAG USED TO FIND IF ITS TRANSFER CHALLAN
			long SectionID = 0;
			string RefDBColName = null;
			string RefValue = null;

			//DATA VARIABLES
			strSQL = "SELECT COUNT(*) AS COUNT_TEMP_CHALLAN_DETAILS FROM TEMP_CHALLAN_DETAILS";
			lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
			string[,] arrChallan = new string[lngRowCount, 15];
			//-READING THE TEMPORARY DATA--------------------------------//
			//ORDERING IS IMPORTANT BECAUSE IT IS ASSUMED THE DATA IS IN
			//ARRAY IN SAME ORDER AS IN TABLE AND WHILE USING THE DATA IT
			//IS USED IN THE ASSUMED ORDER ONLY
			strSQL = "SELECT CHALLAN_DETAILS_ID,            RUNNING_SERIAL_NO,            SECTION_NAME,            TDS,            SURCHARGE,            EDUCATION_CESS,            INTEREST,            OTHERS,            TOTAL_TAX_DEPOSITED,            CHEQUE_NO,            BSR_CODE,            " + cmnService.J_SQLDBFormat("DATE_TAX_DEPOSITED", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DATE_TAX_DEPOSITED,            TRF_VCH_CHLN_NO,            BOOK_ENTRY      FROM   TEMP_CHALLAN_DETAILS      ORDER BY CHALLAN_DETAILS_ID";

			data = dmlService.J_ExecSqlReturnReader(strSQL);
			long strCount = 0;
			// A null reader ends the import before any challan is inserted.
			if (data == null)
			{
				return false;
			}
			while (data.Read())
			{
				// The array column positions used below depend on this mapping. CHALLAN_DETAILS_ID
				// is selected only for the ORDER BY and is not stored.
				arrChallan[strCount, 0] = data["RUNNING_SERIAL_NO"].ToString();
				arrChallan[strCount, 1] = data["SECTION_NAME"].ToString();
				arrChallan[strCount, 2] = data["TDS"].ToString();
				arrChallan[strCount, 3] = data["SURCHARGE"].ToString();
				arrChallan[strCount, 4] = data["EDUCATION_CESS"].ToString();
				arrChallan[strCount, 5] = data["INTEREST"].ToString();
				arrChallan[strCount, 6] = data["OTHERS"].ToString();
				arrChallan[strCount, 7] = data["TOTAL_TAX_DEPOSITED"].ToString();
				arrChallan[strCount, 8] = data["CHEQUE_NO"].ToString();
				arrChallan[strCount, 9] = data["BSR_CODE"].ToString();
				arrChallan[strCount, 10] = data["DATE_TAX_DEPOSITED"].ToString();
				arrChallan[strCount, 11] = data["TRF_VCH_CHLN_NO"].ToString();
				arrChallan[strCount, 12] = data["BOOK_ENTRY"].ToString();
				strCount++;
			}
			data.Close();
			data.Dispose();
			
			//TO INSERT FETCHED STATEMENTS INTO DATABASE
			if (strCount > 0)
			{
				// The loop is bounded by the rows actually read, not by the earlier count.
				for (long i = 0; i <= strCount - 1; i++)
				{
					// Only an exact "Y" marks a book entry. Any other value, including empty, is
					// treated as an ordinary challan. The flag is also stored as BOOK_ENTRY 1 or
					// 0.
					if (arrChallan[i, 12] == "Y")
					{
						TransferChallanID = 1;
					}
					else
					{
						TransferChallanID = 0;
					}
					// Column 11 holds one reference value. It is stored as the transfer voucher
					// number for book entries and as the challan number otherwise.
					if (TransferChallanID == 1)
					{
						RefDBColName = "TRANSFER_VOUCHER_NO";
						RefValue = cmnService.J_ReplaceQuote(arrChallan[i, 11].Trim()); //TRANSFER VOUCHER NO
					}
					else
					{
						RefDBColName = "CHALLAN_NO";
						RefValue = cmnService.J_ReplaceQuote(arrChallan[i, 11].Trim()); //CHALLAN NO
					}
					SectionID = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SECTION_ID FROM MST_SECTION WHERE SECTION_NO ='" + cmnService.J_ReplaceQuote(arrChallan[i, 1].Trim()) + "'")));
					
					
					
					//DATA INSERTION
					strSQL = "INSERT INTO TRN_CHALLAN (            BASIC_INFO_ID,            SL_NO,            SECTION_ID,            DEPOSIT_DATE,            BSR_CODE,        " + RefDBColName + ",            CHEQUE_NO,            TDS,            SURCHARGE,            EDUCATION_CESS,            INTEREST,            OTHERS,            TOT_TAX,            BOOK_ENTRY)      VALUES(" + BasicInfoID + ",            " + Convert.ToInt32(arrChallan[i, 0].Trim()) + ",            " + SectionID + ",            " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(arrChallan[i, 10].Trim()) + cmnService.J_DateOperator() + ",           '" + cmnService.J_ReplaceQuote(arrChallan[i, 9].Trim()) + "',           '" + RefValue + "',           '" + cmnService.J_ReplaceQuote(arrChallan[i, 8].Trim()) + "',            " + cmnService.J_ReturnDoubleValue(arrChallan[i, 2].Trim()) + ",            " + cmnService.J_ReturnDoubleValue(arrChallan[i, 3].Trim()) + ",            " + cmnService.J_ReturnDoubleValue(arrChallan[i, 4].Trim()) + ",            " + cmnService.J_ReturnDoubleValue(arrChallan[i, 5].Trim()) + ",            " + cmnService.J_ReturnDoubleValue(arrChallan[i, 6].Trim()) + ",            " + cmnService.J_ReturnDoubleValue(arrChallan[i, 7]) + ",            " + TransferChallanID + ")";
					// The method returns at the first failed insert and does not remove challans
					// this loop has already inserted.
					if (!dmlService.J_ExecSql(strSQL))
					{
						return false;
					}
					//--END OF INSERT
				}
			}
			
			//TO CORRECT DATA IN CHALLAN TABLE AS SL_NO IS STORED EQUAL TO RUNNING_SERIAL_NO
			//IN TEMPORARY DATABASE
			strSQL = "UPDATE TEMP_CHALLAN_DETAILS SET RUNNING_SERIAL_NO_ORDER = RUNNING_SERIAL_NO";
			// This step is reached only after every challan insert has succeeded.
			if (!dmlService.J_ExecSql(strSQL))
			{
				return false;
			}
			return true;
		}
		
		
		//------------------------------------------------------------------//
		//-SECTION TO INSERT DATA IN DEDUCTEE FROM TEMP DATABASE-------------//
		public bool INSERT_DEDUCTEE_DATA(long BasicInfoID)
		{
			//TRY THE CODE AND SEE WHETHER ERROR OCCURS
			//ERROR INDICATES LIKELY INVALID FILE DATA
			try
			{
				
				//if the data at a particular column is empty, then 0 is inserted in the trn table for amt_paid column
				string[,] AMOUNT_PAID = {{"TEMP_DEDUCTEE_DETAILS.AMOUNT_PAID <> ''", "F", "CCUR(TEMP_DEDUCTEE_DETAILS.AMOUNT_PAID)", "F"}, {"TEMP_DEDUCTEE_DETAILS.AMOUNT_PAID = ''", "F", "0", "F"}};
				//if the data at a particular column is empty, then 0 is inserted in the trn table for rate and tds columns
				string[,] RATE = {{"TEMP_DEDUCTEE_DETAILS.RATE <> ''", "F", "CCUR(TEMP_DEDUCTEE_DETAILS.RATE)", "F"}, {"TEMP_DEDUCTEE_DETAILS.RATE = ''", "F", "0", "F"}};
				//if the data at a particular column is empty, then 0 is inserted in the trn table
				string[,] TAX_AMOUNT = {{"TEMP_DEDUCTEE_DETAILS.TDS <> ''", "F", "CCUR(TEMP_DEDUCTEE_DETAILS.TDS)", "F"}, {"TEMP_DEDUCTEE_DETAILS.TDS = ''", "F", "0", "F"}};
				//if the data at a particular column is empty, then 0 is inserted in the trn table
				string[,] SURCHARGE_AMOUNT = {{"TEMP_DEDUCTEE_DETAILS.SURCHARGE <> ''", "F", "CCUR(TEMP_DEDUCTEE_DETAILS.SURCHARGE)", "F"}, {"TEMP_DEDUCTEE_DETAILS.SURCHARGE = ''", "F", "0", "F"}};
				//if the data at a particular column is empty, then 0 is inserted in the trn table
				string[,] CESS_AMOUNT = {{"TEMP_DEDUCTEE_DETAILS.EDUCATION_CESS <> ''", "F", "CCUR(TEMP_DEDUCTEE_DETAILS.EDUCATION_CESS)", "F"}, {"TEMP_DEDUCTEE_DETAILS.EDUCATION_CESS = ''", "F", "0", "F"}};
				//if the data at a particular column is empty, then 0 is inserted in the trn table
				string[,] TOTAL_AMOUNT = {{"TEMP_DEDUCTEE_DETAILS.TOTAL_TAX_DEDUCTED <> ''", "F", "CCUR(TEMP_DEDUCTEE_DETAILS.TOTAL_TAX_DEDUCTED)", "F"}, {"TEMP_DEDUCTEE_DETAILS.TOTAL_TAX_DEDUCTED = ''", "F", "0", "F"}};
				//if the data at a particular column is empty, then 0 is inserted in the trn table
				string[,] TAX_DEPOSITED_AMOUNT = {{"TEMP_DEDUCTEE_DETAILS.TOTAL_TAX_DEPOSITED <> ''", "F", "CCUR(TEMP_DEDUCTEE_DETAILS.TOTAL_TAX_DEPOSITED)", "F"}, {"TEMP_DEDUCTEE_DETAILS.TOTAL_TAX_DEPOSITED = ''", "F", "0", "F"}};
				//if the data at a particular column is empty, then 0 is inserted in the trn table
				string[,] GROSS_VAL = {{"TEMP_DEDUCTEE_DETAILS.GROSSING_UP_TOT_VALUE_PUR <> ''", "F", "CCUR(TEMP_DEDUCTEE_DETAILS.GROSSING_UP_TOT_VALUE_PUR)", "F"}, {"TEMP_DEDUCTEE_DETAILS.GROSSING_UP_TOT_VALUE_PUR = ''", "F", "0", "F"}};
				
				//INSERT DATA FROM TEMP TO TRN
				strSQL = "INSERT INTO TRN_DEDUCTEE_DETAILS            (CHALLAN_ID,            BASIC_INFO_ID,            SL_NO,            PARTY_ID,            PAYMENT_DATE,            DEDUCTED_DATE,            PAYMENT_AMOUNT,            RATE,            TAX_AMOUNT,            SURCHARGE_AMOUNT,            CESS_AMOUNT,            TOTAL_AMOUNT,            TAX_DEPOSITED_AMOUNT,            NON_DEDUCTION_FLAG ";
				
				//ADD GROSSING VALUE FOR FORM27Q
				if (cmbFormNo.Text == "27Q")
				{
					// The extra column named here for 27Q or 27EQ must be matched by the extra
					// select value added below for the same form. Otherwise the column and value
					// counts differ and the insert fails.
					strSQL = strSQL + ",GROSSING_UP_INDICATOR)";
				}
				//ADD TOT_VALUE_PURCHASE FOR FORM 27EQ
				else if (cmbFormNo.Text == "27EQ")
				{
					strSQL = strSQL + ",TOT_VALUE_PURCHASE)";
				}
				else
				{
					strSQL = strSQL + ")";
				}
				// Each CASE turns an empty text amount into 0 and any other value into currency.
				// DEDUCTEE_MASTER_ID goes into PARTY_ID, and REASON goes into NON_DEDUCTION_FLAG.
				// The order of this select list must match the column list built above.
				strSQL = strSQL + " SELECT CINT(TRN_CHALLAN.CHALLAN_ID),                   " + BasicInfoID + ",                   CINT(TEMP_DEDUCTEE_DETAILS.DEDUCTEE_SERIAL_NO),                   TEMP_DEDUCTEE_DETAILS.DEDUCTEE_MASTER_ID,                   CDATE(TEMP_DEDUCTEE_DETAILS.DATE_PAYMENT),                   CDATE(TEMP_DEDUCTEE_DETAILS.DATE_PAYMENT),                  " + cmnService.J_SQLDBFormat(AMOUNT_PAID, J_SQLColFormat.Case_End) + ",                  " + cmnService.J_SQLDBFormat(RATE, J_SQLColFormat.Case_End) + ",                  " + cmnService.J_SQLDBFormat(TAX_AMOUNT, J_SQLColFormat.Case_End) + ",                  " + cmnService.J_SQLDBFormat(SURCHARGE_AMOUNT, J_SQLColFormat.Case_End) + ",                  " + cmnService.J_SQLDBFormat(CESS_AMOUNT, J_SQLColFormat.Case_End) + ",                  " + cmnService.J_SQLDBFormat(TOTAL_AMOUNT, J_SQLColFormat.Case_End) + ",                  " + cmnService.J_SQLDBFormat(TAX_DEPOSITED_AMOUNT, J_SQLColFormat.Case_End) + ",                   TEMP_DEDUCTEE_DETAILS.REASON";
				if (cmbFormNo.Text == "27Q")
				{
					// For 27Q the raw text is copied as it stands. Unlike 27EQ, an empty value is
					// not turned into 0 here.
					strSQL = strSQL + ",TEMP_DEDUCTEE_DETAILS.GROSSING_UP_TOT_VALUE_PUR";
				}
				else if (cmbFormNo.Text == "27EQ")
				{
					strSQL = strSQL + "," + cmnService.J_SQLDBFormat(GROSS_VAL, J_SQLColFormat.Case_End) + " ";
				}
				else
				{
					strSQL = strSQL + " ";
				}
				// Deductees are tied to challans by matching CHALLAN_SERIAL_NO to
				// TRN_CHALLAN.SL_NO, which INSERT_CHALLAN_DATA filled from RUNNING_SERIAL_NO, so
				// that method must run first for the same BasicInfoID. The join is inner, so a
				// deductee whose challan serial has no challan row in this return is not copied.
				// Two challans sharing one SL_NO would copy each matching deductee twice.
				strSQL = strSQL + " FROM TEMP_DEDUCTEE_DETAILS,                    TRN_CHALLAN               WHERE CINT(TEMP_DEDUCTEE_DETAILS.CHALLAN_SERIAL_NO) = TRN_CHALLAN.SL_NO               AND   TRN_CHALLAN.BASIC_INFO_ID = " + BasicInfoID + "                ORDER BY TEMP_DEDUCTEE_DETAILS.DEDUCTEE_SERIAL_NO";

				if (!dmlService.J_ExecSql(strSQL))
				{
					return false;
				}
				
				//UPDATING DEDUCTED DATE
				strSQL = "UPDATE TRN_DEDUCTEE_DETAILS SET DEDUCTED_DATE = NULL WHERE TOTAL_AMOUNT = 0";

				if (!dmlService.J_ExecSql(strSQL))
				{
					return false;
				}
				
				//CORRECTING CONTROL TOTALS
				strSQL = " INSERT INTO TEMP_CHALLAN_CONTROL_TOTALS                   (CHALLAN_ID,                   SUM_TAX_AMOUNT,                    SUM_SURCHARGE_AMOUNT,                   SUM_CESS_AMOUNT,                    SUM_TOTAL_AMOUNT,                    SUM_TAX_DEPOSITED_AMOUNT)        SELECT CHALLAN_ID,               SUM(TAX_AMOUNT),              SUM(SURCHARGE_AMOUNT),               SUM(CESS_AMOUNT),               SUM(TOTAL_AMOUNT),               SUM(TAX_DEPOSITED_AMOUNT)        FROM   TRN_DEDUCTEE_DETAILS        WHERE  BASIC_INFO_ID = " + BasicInfoID + "      GROUP  BY CHALLAN_ID";
				if (!dmlService.J_ExecSql(strSQL))
				{
					return false;
				}
				
				// Only challans that appear in TEMP_CHALLAN_CONTROL_TOTALS are updated, so a
				// challan with no deductee rows keeps whatever control values it already had.
				strSQL = "UPDATE TRN_CHALLAN                INNER JOIN  TEMP_CHALLAN_CONTROL_TOTALS                   ON TRN_CHALLAN.CHALLAN_ID = TEMP_CHALLAN_CONTROL_TOTALS.CHALLAN_ID          SET    TRN_CHALLAN.CTRL_TDS       = TEMP_CHALLAN_CONTROL_TOTALS.SUM_TAX_AMOUNT,                TRN_CHALLAN.CTRL_SURCHARGE = TEMP_CHALLAN_CONTROL_TOTALS.SUM_SURCHARGE_AMOUNT,                TRN_CHALLAN.CTRL_EDU_CESS  = TEMP_CHALLAN_CONTROL_TOTALS.SUM_CESS_AMOUNT,                TRN_CHALLAN.CTRL_TOT       = TEMP_CHALLAN_CONTROL_TOTALS.SUM_TOTAL_AMOUNT,                TRN_CHALLAN.CTRL_TOT_TAX   = TEMP_CHALLAN_CONTROL_TOTALS.SUM_TAX_DEPOSITED_AMOUNT         WHERE TRN_CHALLAN.BASIC_INFO_ID = " + BasicInfoID + " ";
				if (!dmlService.J_ExecSql(strSQL))
				{
					return false;
				}
				
				return true;
				//CATCH ERROR
			}
			catch (Exception)
			{
				//NON DATABASE ERROR
				return false;
			}
		}
	}
}
