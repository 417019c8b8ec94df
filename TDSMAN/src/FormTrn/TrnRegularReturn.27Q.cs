/*
 * Builds a numbered return text file in the same shape as GenerateTextFile27EQ, with its own
 * file-header literal, a lower-deduction flag in the batch header and a grossing-up indicator in
 * each deductee record. It writes FH, then BH, then, for each TRN_CHALLAN row of lngBasicInfoID, a
 * CD record followed by its DD records. The counter i numbers every line in file order. Challan
 * rows are buffered into the class field strArray and their reader is closed; then each challan is
 * written and its deductees are queried and written. The FVU_VERSION of the selected financial
 * year decides whether the mobile number is written and how NON_DEDUCTION_FLAG is selected.
 */
using System;
using System.Data;
using System.IO;
using TDSMAN.Classes;

namespace TDSMAN.FormTrn
{
    public partial class TrnRegularReturn : TDSMAN.FormGen.GenForm
    {
		/// <summary>
		/// Returns false on failed validation, on a null reader or on a caught exception, and true
		/// once the file is flushed and closed. The FVU query at the top runs outside the try, so
		/// its exceptions reach the caller rather than J_UserMessage.
		/// </summary>
		private bool GenerateTextFile27Q(string strInputFilePath)
		{
			StreamWriter objStreamWriter = null;
			int i = 0;

			// strCorrection fills the sixth field of the file header. strLowerDedFlag stays 'N'
			// and is written once, in the batch header.
			string strCorrection = "1";
			string strARA = "";
			string strIDR = "";
			// strRecords, strChallanNo, strNo, strLCChallan and strUpdateFlag are all cleared at
			// the top of each challan iteration, so these initial values never reach the file.
			string strRecords = "0";
			string strLowerDedFlag = "N";
            string strRPMobileNo = "";
            string strFVUVersion = "";

			IDataReader objIDataReaderChallans = null;
			IDataReader objIDataReaderDeductees = null;
			long intCount = 0;
			string strNo = "";
			long lngChallanID = 0;
			string strChallanNo = "";
			string strLCChallan = "N";
			string strUpdateFlag = "";
			double dblTotalTax = 0.00;

            strFVUVersion = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FVU_VERSION FROM MST_ASSESSMENT WHERE ASST_ID = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex))));
            // Versions are compared as numbers. For example, '3.0' includes txtRPMobileNo in the
            // batch header, and '2.0' writes an empty field in its place.
            if (cmnService.J_ReturnDoubleValue(strFVUVersion) >= cmnService.J_ReturnDoubleValue("3.0"))
                strRPMobileNo = txtRPMobileNo.Text;
            else
                strRPMobileNo = "";

			try
			{

				// Nothing is opened or written when validation fails.
				if(ValidateFields() == false)
					return false;

				// The two checkboxes become the Y/N address-change flags strARA (deductor) and
				// strIDR (responsible person).
				if(chkAddressChange.Checked)
					strARA = "Y";
				else
					strARA = "N";

				if(chkRPAddressChange.Checked)
					strIDR = "Y";
				else
					strIDR = "N";

				objStreamWriter = cmnService.J_ReturnStreamWriter(strInputFilePath);
				
				// i becomes 1 for the file header, and every later line increments it before
				// writing, so numbers stay consecutive.
				i++;
			
				//Write File Header						
				cmnService.J_WriteLine(ref objStreamWriter,TdsMan.T_WriteField(i.ToString()) + 
					TdsMan.T_WriteField("FH") + 
					TdsMan.T_WriteField("NS1") + 
					TdsMan.T_WriteField("R") + 
					TdsMan.T_WriteField(Convert.ToString(TdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(System.DateTime.Now)))) + 
					TdsMan.T_WriteField(strCorrection) + 
					TdsMan.T_WriteField("D") + 
					TdsMan.T_WriteField(txtTAN.Text) + 
					TdsMan.T_WriteField("1") + 
					TdsMan.T_WriteField("TDS-MAN") + 
					TdsMan.T_WriteBlankField(7,"^"));

				//Write deductor branch header
				i++;
				// The challan count and the total amount come from form text boxes, not from the
				// challan queries below. Year text keeps the first four and last two characters,
				// and address lines are written in the order 1, 4, 2, 5, 3. The blank-field counts
				// are part of the positional layout.
				cmnService.J_WriteLine(ref objStreamWriter,TdsMan.T_WriteField(i.ToString()) + 
					TdsMan.T_WriteField("BH") + 
					TdsMan.T_WriteField("1") + 
					TdsMan.T_WriteField(txtTotalChallanRecords.Text) + 
					TdsMan.T_WriteField(strFormNo) + 
					TdsMan.T_WriteBlankField(7,"^") +
					TdsMan.T_WriteField(txtTAN.Text) +
					TdsMan.T_WriteBlankField(1,"^") +
					TdsMan.T_WriteField(txtPAN.Text) +
					TdsMan.T_WriteField(cmnService.J_Left(txtAssessmentYear.Text,4) + cmnService.J_Right(txtAssessmentYear.Text,2)) +
					TdsMan.T_WriteField(cmnService.J_Left(cmbFinancialYear.Text,4) + cmnService.J_Right(cmbFinancialYear.Text,2)) +
					TdsMan.T_WriteField(cmbQuarter.Text) +
					TdsMan.T_WriteField(txtDedEmpColName.Text) +
					TdsMan.T_WriteField(txtBranch.Text) +
					TdsMan.T_WriteField(txtAddress1.Text) +
					TdsMan.T_WriteField(txtAddress4.Text) +
					TdsMan.T_WriteField(txtAddress2.Text) +
					TdsMan.T_WriteField(txtAddress5.Text) +
					TdsMan.T_WriteField(txtAddress3.Text) +
					TdsMan.T_WriteField(strStateCode) +
					TdsMan.T_WriteField(txtPIN.Text) +
					TdsMan.T_WriteField(txtEmail.Text) +
					TdsMan.T_WriteField(txtSTD.Text) +
					TdsMan.T_WriteField(txtPhone.Text) +
					TdsMan.T_WriteField(strARA) +
					TdsMan.T_WriteField(cmnService.J_Left(txtDeductorType.Text,2).Trim()) +
					TdsMan.T_WriteField(txtRPName.Text) +
					TdsMan.T_WriteField(txtRPDesignation.Text) +
					TdsMan.T_WriteField(txtRPAddress1.Text) +
					TdsMan.T_WriteField(txtRPAddress4.Text) +
					TdsMan.T_WriteField(txtRPAddress2.Text) +
					TdsMan.T_WriteField(txtRPAddress5.Text) +
					TdsMan.T_WriteField(txtRPAddress3.Text) +
					TdsMan.T_WriteField(strRPStateCode) +
					TdsMan.T_WriteField(txtRPPIN.Text) +
					TdsMan.T_WriteField(txtRPEmail.Text) +
                    TdsMan.T_WriteField(strRPMobileNo) +
					TdsMan.T_WriteField(txtRPSTD.Text) +
					TdsMan.T_WriteField(txtRPPhone.Text) +
					TdsMan.T_WriteField(strIDR) +
					TdsMan.T_WriteField(txtTotalChallanAmount.Text) +
					TdsMan.T_WriteBlankField(3,"^") +
					TdsMan.T_WriteField(strLowerDedFlag) +
					TdsMan.T_WriteBlankField(2,"^") +
					TdsMan.T_WriteField(strDStateCode) +
					TdsMan.T_WriteField(txtPAOCode.Text) +
					TdsMan.T_WriteField(txtDDOCode.Text) +
					TdsMan.T_WriteField(strMinistryCode) +
					TdsMan.T_WriteField(txtOtherMinistry.Text) +
					TdsMan.T_WriteBlankField(1,"^") +
					TdsMan.T_WriteField(txtPAORegNo.Text) +
					TdsMan.T_WriteField(txtDDORegNo.Text));

				//Write challan record
				strSQL = "SELECT COUNT(*) AS CHALLN_ROW_COUNT " +
					"     FROM   TRN_CHALLAN " +
					"     WHERE  BASIC_INFO_ID          = " + lngBasicInfoID + " ";
				
				// This count sizes strArray; the read loop below expects no more rows than this.
				intCount = System.Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL));
				// This overwrites the class field strArray, which GenerateTextFile27EQ also
				// assigns. Column indexes 0–23 follow the order of the SELECT list below.
				strArray = new string[intCount, 24];
				// DEPOSIT_DATE comes back as day-month-year text. The LEFT JOIN keeps challans
				// that have no MST_SECTION row, and their SECTION_NAME becomes an empty string.
				strSQL = "SELECT TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, " +
					"           TRN_CHALLAN.SL_NO               AS SL_NO, " +
					"           TRN_CHALLAN.SECTION_ID          AS SECTION_ID, " +
					"           MST_SECTION.SECTION_NAME        AS SECTION_NAME, " +
					"           " +  cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DEPOSIT_DATE, " +
					"           TRN_CHALLAN.BSR_CODE            AS BSR_CODE, " +
					"           TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO, " +
					"           TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO, " +
					"           TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO, " +
					"           TRN_CHALLAN.TDS                 AS TDS, " +
					"           TRN_CHALLAN.SURCHARGE           AS SURCHARGE, " +
					"           TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS, " +
					"           TRN_CHALLAN.INTEREST            AS INTEREST, " +
					"           TRN_CHALLAN.OTHERS              AS OTHERS, " +
					"           TRN_CHALLAN.TOT_TAX             AS TOT_TAX, " +
					"           TRN_CHALLAN.CTRL_TDS            AS CTRL_TDS, " +
					"           TRN_CHALLAN.CTRL_SURCHARGE      AS CTRL_SURCHARGE, " +
					"           TRN_CHALLAN.CTRL_EDU_CESS       AS CTRL_EDU_CESS, " +
					"           TRN_CHALLAN.CTRL_TOT_TAX        AS CTRL_TOT_TAX, " +
					"           TRN_CHALLAN.CTRL_TOT            AS CTRL_TOT, " +
					"           TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED, " +
					"           TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED, " +
					"           TRN_CHALLAN.REMARKS             AS REMARKS, " +
					"           TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY " +
					"    FROM   TRN_CHALLAN LEFT JOIN " +
					"           MST_SECTION " +
					"    ON     TRN_CHALLAN.SECTION_ID = MST_SECTION.SECTION_ID " +
					"    WHERE  BASIC_INFO_ID          = " + lngBasicInfoID + "  " +
					"    ORDER BY SL_NO";
				// The whole challan set is read into strArray before any deductee query runs, so
				// only one reader is open at a time.
				objIDataReaderChallans = dmlService.J_ExecSqlReturnReader(strSQL);
								
				// A null reader returns false after both header lines have been written.
				if(objIDataReaderChallans == null)
				{
					return false;
				}
				
				// intCount is reused here: reset to 0, it serves as the row cursor, and after the
				// loop it holds the number of rows actually read.
				intCount = 0;
				while(objIDataReaderChallans.Read())
				{
					strArray[intCount, 0] = objIDataReaderChallans["CHALLAN_ID"].ToString();
					strArray[intCount, 1] = objIDataReaderChallans["SL_NO"].ToString();
					strArray[intCount, 2] = objIDataReaderChallans["SECTION_ID"].ToString();
					strArray[intCount, 3] = objIDataReaderChallans["SECTION_NAME"].ToString();
					strArray[intCount, 4] = objIDataReaderChallans["DEPOSIT_DATE"].ToString();
					strArray[intCount, 5] = objIDataReaderChallans["BSR_CODE"].ToString();
					strArray[intCount, 6] = objIDataReaderChallans["CHALLAN_NO"].ToString();
					strArray[intCount, 7] = objIDataReaderChallans["TRANSFER_VOUCHER_NO"].ToString();
					strArray[intCount, 8] = objIDataReaderChallans["CHEQUE_NO"].ToString();
					strArray[intCount, 9] = objIDataReaderChallans["TDS"].ToString();
					strArray[intCount, 10] = objIDataReaderChallans["SURCHARGE"].ToString();
					strArray[intCount, 11] = objIDataReaderChallans["EDUCATION_CESS"].ToString();
					strArray[intCount, 12] = objIDataReaderChallans["INTEREST"].ToString();
					strArray[intCount, 13] = objIDataReaderChallans["OTHERS"].ToString();
					strArray[intCount, 14] = objIDataReaderChallans["TOT_TAX"].ToString();
					strArray[intCount, 15] = objIDataReaderChallans["CTRL_TDS"].ToString();
					strArray[intCount, 16] = objIDataReaderChallans["CTRL_SURCHARGE"].ToString();
					strArray[intCount, 17] = objIDataReaderChallans["CTRL_EDU_CESS"].ToString();
					strArray[intCount, 18] = objIDataReaderChallans["CTRL_TOT_TAX"].ToString();
					strArray[intCount, 19] = objIDataReaderChallans["CTRL_TOT"].ToString();
					strArray[intCount, 20] = objIDataReaderChallans["INTEREST_ALLOCATED"].ToString();
					strArray[intCount, 21] = objIDataReaderChallans["OTHERS_ALLOCATED"].ToString();
					strArray[intCount, 22] = objIDataReaderChallans["REMARKS"].ToString();
					strArray[intCount, 23] = objIDataReaderChallans["BOOK_ENTRY"].ToString();

					intCount = intCount + 1;
				}
				objIDataReaderChallans.Close();

				// With no challans, the file holds only the FH and BH lines and the method still
				// returns true.
				if(intCount > 0)
				{
					// Record numbers interleave challans and deductees. For example, the headers
					// take 1–2, the first challan takes 3, its three deductees take 4–6, and the
					// next challan takes 7.
					for(long Local_i = 0; Local_i <= intCount - 1; Local_i++)
					{
						// The CD line takes the next record number; strRecords later receives this
						// challan's TRN_DEDUCTEE_DETAILS count for the fifth CD field.
						i++;
						
						// Per-challan values are cleared so nothing carries over from the previous
						// challan.
						strUpdateFlag = "";
						strLCChallan = "";
						strChallanNo = "";
						strRecords = "";
						lngChallanID = 0;

						//Get challan id 
						lngChallanID = cmnService.J_ReturnInt32Value(strArray[Local_i, 0]);
						
						//Get deductee record count
						strRecords = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(DEDUCTEE_DETAIL_ID) AS COUNT_DEDUCTEE_DETAIL_ID FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID = " + lngChallanID));
						
						//Get row total tax
						dblTotalTax = cmnService.J_ReturnDoubleValue(strArray[Local_i, 14]);

						//If total tax is 0.00 and the challan is assigned an lower deduction flag
						if(dblTotalTax == 0.00)
						{
							// With a zero TOT_TAX, strChallanNo gets the converted quarter-end
							// date derived from cmbQuarter and cmbFinancialYear, and the nil flag
							// is Y. For example, '0.00' gives Y.
							strLCChallan = "Y";
							strChallanNo = TdsMan.J_ConvertToIntDDMMYYYY(TdsMan.T_ReturnQuarterEndDate(cmbQuarter.Text,  cmbFinancialYear.Text));
						}
						else
						{
							// Any non-zero TOT_TAX, such as '2500.00', gives N, and strChallanNo
							// gets the challan's own DEPOSIT_DATE.
							strLCChallan = "N";
							strChallanNo = TdsMan.J_ConvertToIntDDMMYYYY(strArray[Local_i, 4]);
						}

						//Get book entry flag
						if(strArray[Local_i, 23].Trim() == "1")
						{
							// When BOOK_ENTRY is '1', the flag is Y and strNo is empty. Otherwise
							// the flag is N and strNo takes array column 8 (CHEQUE_NO) trimmed, or
							// '0' when it is blank.
							strUpdateFlag = "Y";
							strNo = "";
						}
						else
						{
							strUpdateFlag = "N";
							if(strArray[Local_i, 8].Trim() == "")
								strNo = "0";
							else
								strNo = strArray[Local_i, 8].Trim();
						}
						// A nil challan always gets an empty strNo. In the CD line that follows,
						// CTRL_TOT_TAX (18) precedes columns 15–17, and the line ends with strNo,
						// the book-entry flag and REMARKS.
						if(strLCChallan == "Y")
							strNo = "";
				
						//Write challen record
						cmnService.J_WriteLine(ref objStreamWriter,TdsMan.T_WriteField(i.ToString()) + 
							TdsMan.T_WriteField("CD") + 
							TdsMan.T_WriteField("1") + 
							TdsMan.T_WriteField(strArray[Local_i, 1]) +
							TdsMan.T_WriteField(strRecords) +
							TdsMan.T_WriteField(strLCChallan) +
							TdsMan.T_WriteBlankField(5,"^") +
							TdsMan.T_WriteField(strArray[Local_i, 6]) +
							TdsMan.T_WriteBlankField(1,"^") +
							TdsMan.T_WriteField(strArray[Local_i, 7]) +
							TdsMan.T_WriteBlankField(1,"^") +
							TdsMan.T_WriteField(strArray[Local_i, 5]) +
							TdsMan.T_WriteBlankField(1,"^") +
							TdsMan.T_WriteField(strChallanNo) +
							TdsMan.T_WriteBlankField(2,"^") +
							TdsMan.T_WriteField(strArray[Local_i, 3]) +
							TdsMan.T_WriteField(strArray[Local_i, 9],"0.00") +
							TdsMan.T_WriteField(strArray[Local_i, 10],"0.00") +
							TdsMan.T_WriteField(strArray[Local_i, 11],"0.00") +
							TdsMan.T_WriteField(strArray[Local_i, 12],"0.00") +
							TdsMan.T_WriteField(strArray[Local_i, 13],"0.00") +
							TdsMan.T_WriteField(strArray[Local_i, 14],"0.00") +
							TdsMan.T_WriteBlankField(1,"^") +
							TdsMan.T_WriteField(strArray[Local_i, 18],"0.00") +
							TdsMan.T_WriteField(strArray[Local_i, 15],"0.00") +
							TdsMan.T_WriteField(strArray[Local_i, 16],"0.00") +
							TdsMan.T_WriteField(strArray[Local_i, 17],"0.00") +
							TdsMan.T_WriteField(strArray[Local_i, 19],"0.00") +
							TdsMan.T_WriteField(strArray[Local_i, 20],"0.00") +
							TdsMan.T_WriteField(strArray[Local_i, 21],"0.00") +
							TdsMan.T_WriteField(strNo) +
							TdsMan.T_WriteField(Convert.ToString(strUpdateFlag)) +
							TdsMan.T_WriteField(strArray[Local_i, 22]));

								//Get deductee details
							strSQL = "SELECT TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID   AS DEDUCTEE_DETAIL_ID, " +
								"           TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO, " +
								"           MST_DEDUCTEE.DEDUCTEE_ID                  AS DEDUCTEE_ID, " +
								"           MST_DEDUCTEE.DEDUCTEE_NAME                AS DEDUCTEE_NAME, " +
								"           MST_DEDUCTEE.DEDUCTEE_PAN                 AS DEDUCTEE_PAN, " +
								"           MST_DEDUCTEE.DEDUCTEE_CODE                AS DEDUCTEE_CODE, " +
								"           " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "  AS PAYMENT_DATE, " +
								"           " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DEDUCTED_DATE, " +
								"           TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, " +
								"           TRN_DEDUCTEE_DETAILS.RATE                 AS RATE, " +
								"           TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT, " +
								"           TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT, " +
								"           TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT, " +
								"           TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, " +
								"           TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, " +
								"           TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY      AS CASH_BOOK_ENTRY,";
                            // From FVU 3.0, NON_DEDUCTION_FLAG comes from the Case_End expression
                            // built by J_SQLDBFormat. Its first row matches the PAN literal
                            // 'PANNOTAVBL' and carries 'C' in the third cell, where the 27EQ table
                            // has an empty string. Older versions read the stored column. Both
                            // branches add GROSSING_UP_INDICATOR.
                            if (cmnService.J_ReturnDoubleValue(strFVUVersion) >= cmnService.J_ReturnDoubleValue("3.0"))
							strSQL = strSQL + cmnService.J_SQLDBFormat(new string[, ]{{"MST_DEDUCTEE.DEDUCTEE_PAN = 'PANNOTAVBL'","F","C","T"},{"MST_DEDUCTEE.DEDUCTEE_PAN <> 'PANNOTAVBL'","F","TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG","F"}}, J_SQLColFormat.Case_End) + " AS NON_DEDUCTION_FLAG,   TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR    AS GROSSING_UP_INDICATOR ";
                            else
                                strSQL = strSQL + "TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG AS NON_DEDUCTION_FLAG,   TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR    AS GROSSING_UP_INDICATOR ";
							// The inner join on PARTY_ID leaves out details with no MST_DEDUCTEE
							// row, while the deductee count in the CD line comes from a query
							// without this join.
							strSQL = strSQL +
								    "FROM   TRN_DEDUCTEE_DETAILS, " +
								    "       MST_DEDUCTEE " +
								    "WHERE  TRN_DEDUCTEE_DETAILS.PARTY_ID   = MST_DEDUCTEE.DEDUCTEE_ID " +
								    "AND    TRN_DEDUCTEE_DETAILS.CHALLAN_ID = " + lngChallanID + "  " +								
								    "ORDER BY TRN_DEDUCTEE_DETAILS.CHALLAN_ID, TRN_DEDUCTEE_DETAILS.SL_NO";

							// A new reader is opened per challan, after the previous one has been
							// closed.
							objIDataReaderDeductees = dmlService.J_ExecSqlReturnReader(strSQL);
													
							// A null reader returns false partway through, after this challan's CD
							// line has been written.
							if(objIDataReaderDeductees == null)
							{
								return false;
							}
					
							while(objIDataReaderDeductees.Read())
							{
								// Each deductee line takes the next number in the shared sequence.
								i++;
							
								// Both dates arrive as day-month-year text and are converted by
								// J_ConvertToIntDDMMYYYY before being written.
								string strPaymnetDate = TdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(objIDataReaderDeductees["PAYMENT_DATE"]));
								string strTaxDeductionDate = TdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(objIDataReaderDeductees["DEDUCTED_DATE"]));
								// A CASH_BOOK_ENTRY of '1' gives Y; anything else, including NULL
								// read as empty text, gives N. This reuses strUpdateFlag, which
								// the next challan clears.
								if(Convert.ToString(objIDataReaderDeductees["CASH_BOOK_ENTRY"]) == "1")
									strUpdateFlag = "Y";
								else
									strUpdateFlag = "N";
					
								// Two blank fields follow TAX_DEPOSITED_AMOUNT, where the 27EQ
								// record writes TOT_VALUE_PURCHASE. GROSSING_UP_INDICATOR sits
								// between RATE (four decimals) and the book-entry flag.
								// DEDUCTEE_CODE passes through Convert.ToInt16, so '02' is written
								// as '2', and an empty or non-numeric code throws an exception
								// that is caught below.
								cmnService.J_WriteLine(ref objStreamWriter,TdsMan.T_WriteField(i.ToString()) + 
									TdsMan.T_WriteField("DD") + 
									TdsMan.T_WriteField("1") + 
									TdsMan.T_WriteField(strArray[Local_i, 1]) +
									TdsMan.T_WriteField(Convert.ToString(objIDataReaderDeductees["SL_NO"])) +
									TdsMan.T_WriteField("O") +
									TdsMan.T_WriteBlankField(1,"^") +
									TdsMan.T_WriteField(Convert.ToString(Convert.ToInt16(Convert.ToString(objIDataReaderDeductees["DEDUCTEE_CODE"])))) +
									TdsMan.T_WriteBlankField(1,"^") +
									TdsMan.T_WriteField(Convert.ToString(objIDataReaderDeductees["DEDUCTEE_PAN"])) +
									TdsMan.T_WriteBlankField(2,"^") +
									TdsMan.T_WriteField(Convert.ToString(objIDataReaderDeductees["DEDUCTEE_NAME"])) +
									TdsMan.T_WriteField(Convert.ToString(objIDataReaderDeductees["TAX_AMOUNT"]),"0.00") +
									TdsMan.T_WriteField(Convert.ToString(objIDataReaderDeductees["SURCHARGE_AMOUNT"]),"0.00") +
									TdsMan.T_WriteField(Convert.ToString(objIDataReaderDeductees["CESS_AMOUNT"]),"0.00") +
									TdsMan.T_WriteField(Convert.ToString(objIDataReaderDeductees["TOTAL_AMOUNT"]),"0.00") +
									TdsMan.T_WriteBlankField(1,"^") +
									TdsMan.T_WriteField(Convert.ToString(objIDataReaderDeductees["TAX_DEPOSITED_AMOUNT"]),"0.00") +
									TdsMan.T_WriteBlankField(2,"^") +
									TdsMan.T_WriteField(Convert.ToString(objIDataReaderDeductees["PAYMENT_AMOUNT"]),"0.00") +
									TdsMan.T_WriteField(strPaymnetDate) +
									TdsMan.T_WriteField(strTaxDeductionDate) +
									TdsMan.T_WriteBlankField(1,"^") +
									TdsMan.T_WriteField(Convert.ToString(objIDataReaderDeductees["RATE"]), "0.0000") +
									TdsMan.T_WriteField(Convert.ToString(objIDataReaderDeductees["GROSSING_UP_INDICATOR"])) +
									TdsMan.T_WriteField(Convert.ToString(strUpdateFlag)) +
									TdsMan.T_WriteBlankField(1,"^") +
									TdsMan.T_WriteField(Convert.ToString(objIDataReaderDeductees["NON_DEDUCTION_FLAG"])) +
									TdsMan.T_WriteBlankField(2,"^"));
							}
							
							// The deductee reader is closed before the next challan opens its own.
							objIDataReaderDeductees.Close();
					}
				}

				// Flush and Close run only when every record has been written.
				objStreamWriter.Flush();
				objStreamWriter.Close();

				return true;
			}
			catch(System.Exception err)
			{
				// Any exception inside the try is shown through J_UserMessage, and the method
				// returns false.
				cmnService.J_UserMessage(err.Message);
				return false;
			}
		}
    }
}
