/*
 * Loads one deductee transaction row, joined to its deductee master record, into the edit controls
 * of the 26Q form, looked up by its detail id. The query formats the two dates and builds the
 * deductee code text in SQL. Each amount is then formatted to fixed decimals and copied both to
 * its edit box and to a matching Old box. If no row comes back, the user is told, the current
 * detail id is cleared and the deductee grid is reloaded from the form's stored query, filter and
 * ordering.
 */
namespace TDSMAN.FormTrn
{
	using System;
	using System.Windows.Forms;
	
	using TDSMAN.FormGen;
	using TDSMAN.FormTrn;

	using System.Data;
	using System.Data.SqlClient;

	using TDSMAN.Classes;
	using System.Data.OleDb;
	
	public partial class TrnForm26Q : GenForm
	{
		/// <summary>
		/// Returns true only when a row was found and shown. It returns false when the reader is
		/// null, when no row matches, or when any exception is raised, in which case the exception
		/// message is shown to the user.
		/// </summary>
		private bool ShowDeducteeRecord(long Id)
		{
			System.Data.IDataReader dr1 = null;
		    try
			{ 
				// Each row pairs a SQL condition with the text the DEDUCTEE_CODE column should
				// show when that condition holds, for example '01-Company' for code '01'. The
				// matrix is handed to J_SQLDBFormat to build that column.
				string[,] strDeducteeCodeMatrix = {
					{"MST_DEDUCTEE.DEDUCTEE_CODE ='01'", "F", "01-Company", "T"},
					{"MST_DEDUCTEE.DEDUCTEE_CODE = '02'", "F", "02-NonCompany", "T"}
				};

				// Id is a long, so only digits are concatenated into the WHERE clause. The detail
				// row is joined to the master on PARTY_ID = DEDUCTEE_ID, so a detail whose party
				// has no master row returns nothing.
				strSQL = " SELECT TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID   AS DEDUCTEE_DETAIL_ID, " + 
						 "        TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO, " + 
						 "        MST_DEDUCTEE.DEDUCTEE_ID                  AS DEDUCTEE_ID, " + 
						 "        MST_DEDUCTEE.DEDUCTEE_NAME                AS DEDUCTEE_NAME, " + 
						 "        MST_DEDUCTEE.DEDUCTEE_PAN                 AS DEDUCTEE_PAN, "+ 
						 "        " +  cmnService.J_SQLDBFormat(strDeducteeCodeMatrix, J_SQLColFormat.Case_End) + " AS DEDUCTEE_CODE," +
						 "        " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "  AS PAYMENT_DATE, " +
						 "        " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DEDUCTED_DATE, " +
						 "        TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, " + 
						 "        TRN_DEDUCTEE_DETAILS.RATE                 AS RATE, " + 
						 "        TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT, " + 
						 "        TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT, " + 
						 "        TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT, " + 
						 "        TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, " + 
						 "        TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, " +
						 "        TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG, " +
						 "        TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY      AS CASH_BOOK_ENTRY " +
						 "        FROM	 TRN_DEDUCTEE_DETAILS, " + 
						 "        MST_DEDUCTEE " + 
						 "        WHERE TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID " + 
						 "		  AND TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID = " + Id + " " ;

				dr1 = this.dmlService.J_ExecSqlReturnReader(strSQL);

				// A null reader gives false with no message here.
				if(dr1 == null)
				{ 
					return false;
				}

				// The body returns after the first row, so it runs at most once and any further
				// rows are ignored.
				while (dr1.Read())
				{
					lngDeducteeDetailID     = Id;

					// Both flags stay false while the fields below are filled and are set true
					// again once all of them are.
					blnShowHelp    = false;
					blnShowPANHelp = false;
					
					txtDeducteeSrlNo.Text                           = Convert.ToString(dr1["SL_NO"]);
					txtDeducteeName.Text                            = Convert.ToString(dr1["DEDUCTEE_NAME"]);
					txtDeducteeName.SelectionStart                  = 0;   // for proper viewing from left side.	
					// Each Old box gets the same value as its edit box, so the value as loaded is
					// kept next to any later edit.
					txtOldDeducteeName.Text                         = Convert.ToString(dr1["DEDUCTEE_NAME"]);
					
					txtDeducteePAN.Text                             = Convert.ToString(dr1["DEDUCTEE_PAN"]);
					cmbDeducteeCode.Text							= Convert.ToString(dr1["DEDUCTEE_CODE"]);

					mskDeducteeDate.Text                        = Convert.ToString(dr1["PAYMENT_DATE"]);
					txtDeducteeAmountOfPayment.Text             = String.Format("{0:0.00}", (Convert.ToDouble(((Convert.ToString(dr1["PAYMENT_AMOUNT"]) == "") ? "0" : Convert.ToString(dr1["PAYMENT_AMOUNT"])))));
					// Rate keeps four decimals, so 2 shows as 2.0000.
					txtDeducteeRate.Text                        = String.Format("{0:0.0000}", (Convert.ToDouble(((Convert.ToString(dr1["RATE"]) == "") ? "0" : Convert.ToString(dr1["RATE"])))));
					txtDeducteeIncometax.Text                   = String.Format("{0:0.00}", (Convert.ToDouble(((Convert.ToString(dr1["TAX_AMOUNT"]) == "") ? "0" : Convert.ToString(dr1["TAX_AMOUNT"])))));
					txtOldDeducteeIncometax.Text				= String.Format("{0:0.00}", (Convert.ToDouble(((Convert.ToString(dr1["TAX_AMOUNT"]) == "") ? "0" : Convert.ToString(dr1["TAX_AMOUNT"])))));

					txtDeducteeSurcharge.Text                   = String.Format("{0:0.00}", (Convert.ToDouble(((Convert.ToString(dr1["SURCHARGE_AMOUNT"]) == "") ? "0" : Convert.ToString(dr1["SURCHARGE_AMOUNT"])))));
					txtOldDeducteeSurcharge.Text				= String.Format("{0:0.00}", (Convert.ToDouble(((Convert.ToString(dr1["SURCHARGE_AMOUNT"]) == "") ? "0" : Convert.ToString(dr1["SURCHARGE_AMOUNT"])))));

					txtDeducteeCess.Text                        = String.Format("{0:0.00}", (Convert.ToDouble(((Convert.ToString(dr1["CESS_AMOUNT"]) == "") ? "0" : Convert.ToString(dr1["CESS_AMOUNT"])))));
					txtOldDeducteeCess.Text						= String.Format("{0:0.00}", (Convert.ToDouble(((Convert.ToString(dr1["CESS_AMOUNT"]) == "") ? "0" : Convert.ToString(dr1["CESS_AMOUNT"])))));

					txtDeducteeTotal.Text                       = String.Format("{0:0.00}", (Convert.ToDouble(((Convert.ToString(dr1["TOTAL_AMOUNT"]) == "") ? "0" : Convert.ToString(dr1["TOTAL_AMOUNT"])))));
					txtOldDeducteeTotal.Text					= String.Format("{0:0.00}", (Convert.ToDouble(((Convert.ToString(dr1["TOTAL_AMOUNT"]) == "") ? "0" : Convert.ToString(dr1["TOTAL_AMOUNT"])))));
			
					txtDeducteeTaxDeposited.Text                = String.Format("{0:0.00}", (Convert.ToDouble(((Convert.ToString(dr1["TAX_DEPOSITED_AMOUNT"]) == "") ? "0" : Convert.ToString(dr1["TAX_DEPOSITED_AMOUNT"])))));
					txtOldDeducteeTaxDeposited.Text				= String.Format("{0:0.00}", (Convert.ToDouble(((Convert.ToString(dr1["TAX_DEPOSITED_AMOUNT"]) == "") ? "0" : Convert.ToString(dr1["TAX_DEPOSITED_AMOUNT"])))));
	
					// An empty flag selects Normal, and each listed letter selects one radio
					// button. Any other value leaves every button as it was.
					if		(Convert.ToString(dr1["NON_DEDUCTION_FLAG"]) == "")   rbnNormal.Checked          = true;
					else if (Convert.ToString(dr1["NON_DEDUCTION_FLAG"]) == "A")  rbnLowerNoDeduction.Checked = true;
					else if (Convert.ToString(dr1["NON_DEDUCTION_FLAG"]) == "T")  rbnTransporter.Checked      = true;
					else if (Convert.ToString(dr1["NON_DEDUCTION_FLAG"]) == "B")  rbnNoDeduction.Checked      = true;
					else if (Convert.ToString(dr1["NON_DEDUCTION_FLAG"]) == "C")  rbnHigherRate.Checked       = true;
					else if (Convert.ToString(dr1["NON_DEDUCTION_FLAG"]) == "Y")  rbnThresholdLimit.Checked   = true;

					// Only "1" checks the box. Any other value, including empty, clears it.
					if		(Convert.ToString(dr1["CASH_BOOK_ENTRY"]) == "1")	  chkCashBookEntry.Checked	 = true;
					else																chkCashBookEntry.Checked	 = false;

					mskDeductedDate.Text		= Convert.ToString(dr1["DEDUCTED_DATE"]);
					
					blnShowHelp		= true;
					blnShowPANHelp	= true;

					// The reader is closed here because this path returns before reaching the
					// close after the loop.
					dr1.Close();
					dr1.Dispose();
				
					txtDeducteeName.Select();

					return true;
				}

				// Reached when the first Read returned false.
				dr1.Close();
				dr1.Dispose();

				// No row was found. The entry id is reset and the grid is reloaded so that it no
				// longer lists the missing entry.
				cmnService.J_UserMessage("Data does not exist");
				lngDeducteeDetailID = 0;

				// No spaces are added between the pieces, so strQuery and strCheckFields must
				// supply their own spacing before "order by".
				if (strCheckFields == "")
					strSQL = strQuery + "order by " + strOrderBy;
				else
					strSQL = strQuery + strCheckFields + "order by " + strOrderBy;

				// The previous grid data set is cleared before it is replaced by the reloaded one.
				if (dsetChallanGridClone != null)
					dsetChallanGridClone.Clear();
                
				dsetChallanGridClone = dmlService.J_ShowDataInGrid(ref dgcViewDeductee, strSQL, strMatrix);
				return false;
			}

			catch (Exception ex)
			{
				// dr1 is still null if the exception came before the reader was assigned.
				if (dr1 != null)
				{
					dr1.Close();
					dr1.Dispose();
				}

				cmnService.J_UserMessage(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Returns true without reading BasicInfoId. The catch cannot run, because the try block
		/// only returns.
		/// </summary>
		private bool ShowRecordGenerateTDS(long BasicInfoId)
		{
			try
			{
				return true;
			}

			catch (Exception ex)
			{
				cmnService.J_UserMessage(ex.Message);
				return false;
			} 
		}	
	}
}
