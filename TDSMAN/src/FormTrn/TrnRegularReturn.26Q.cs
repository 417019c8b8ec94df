/*
 * Builds a return text file from the deductor and responsible-person details typed on the form and
 * from the challan and deductee rows stored under the current lngBasicInfoID. The file gets one FH
 * line, then one BH line, then, for each challan in SL_NO order, a CD line followed by that
 * challan's DD lines. A single running counter numbers every line in the order it is written. All
 * challan rows are copied into the shared strArray and their reader is closed before any
 * per-challan deductee query runs. The method returns false when validation fails, when a query
 * returns no reader, or on any exception (whose message is shown), and true only after the writer
 * is flushed and closed.
 */
using System;
using System.Data;
using System.IO;
using TDSMAN.Classes;

namespace TDSMAN.FormTrn
{
    public partial class TrnRegularReturn : TDSMAN.FormGen.GenForm
    {
        #region Generate Text File

        /// <summary>
        /// Writes the whole file to strInputFilePath in one pass. Form fields are read as typed,
        /// and ValidateFields runs first. The FVU version read at the start changes two things: the
        /// mobile number field in the BH line, and how NON_DEDUCTION_FLAG is selected for the DD
        /// lines.
        /// </summary>
        private bool GenerateTextFile26Q(string strInputFilePath)
        {
            // The ASST_ID is the item data of the selected entry in cmbFinancialYear, not its
            // text. The version string comes back as a scalar and is compared numerically below,
            // once for the phone field and once per challan for the deductee query.
            string strFVUVersion = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FVU_VERSION FROM MST_ASSESSMENT WHERE ASST_ID = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex))));
            string strPhoneNo = "";
            // Both sides go through J_ReturnDoubleValue, so a version of "3.1" passes and "2.9"
            // does not. Below 3.0, strPhoneNo stays empty, but it is still passed to T_WriteField
            // in its fixed place in the BH line.
            if (cmnService.J_ReturnDoubleValue(strFVUVersion) >= cmnService.J_ReturnDoubleValue("3.0"))
                strPhoneNo = txtRPMobileNo.Text;
            // The writer is created only after validation. If ValidateFields fails, sss stays null
            // and no file is opened.
            StreamWriter sss = null;
            int intCounter = 0;
            // The version number is fixed at "1" and goes into the FH line unchanged.
            string strVersionNumber = "1";
            string strIsAddressChanged = "";
            string strIsRepPersonAddressChanged = "";
            string strChequeNo = "";
            IDataReader objDataReader2 = null;
            IDataReader objDataReader22 = null;
            // lngCtr counts the challan rows actually copied into strArray, and it later bounds
            // the loop that writes the CD lines.
            Int64 lngCtr = 0;
            string strChallanID = "";
            // lngChallanID is reused. It first holds the challan count used to size strArray, then
            // the ID of the challan being written.
            Int64 lngChallanID = 0;
            string strNilDeductionFlag = "";
            string strBookEntry = "N";
            string strFilingStatus = "N";
            double dblChallanTotalTax = 0;

            try
            {
                // Validation runs before the output file is touched.
                if (!ValidateFields()) return false;

                // Each checkbox becomes a "Y" or "N" field in the BH line. The deductor flag comes
                // first, and the responsible-person flag follows later in that line.
                if (chkAddressChange.Checked)  //to know if address of the deductor is changed.
                    strIsAddressChanged = "Y";
                else
                    strIsAddressChanged = "N";

                if (chkRPAddressChange.Checked) //to know if address of th eRepresentative person is changed.
                    strIsRepPersonAddressChanged = "Y";
                else
                    strIsRepPersonAddressChanged = "N";

                //creating a file

                sss = cmnService.J_ReturnStreamWriter(strInputFilePath);

                //WRITING FILE HEADER TO THE FILE.
                intCounter = intCounter + 1;
                cmnService.J_WriteLine(ref sss, TdsMan.T_WriteField(intCounter.ToString()) + TdsMan.T_WriteField("FH") + TdsMan.T_WriteField("NS1") + TdsMan.T_WriteField("R") + TdsMan.T_WriteField(Convert.ToString(TdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(DateTime.Now)))) + TdsMan.T_WriteField(strVersionNumber) + TdsMan.T_WriteField("D") + TdsMan.T_WriteField(txtTAN.Text) + TdsMan.T_WriteField("1") + TdsMan.T_WriteField("TDS-MAN") + TdsMan.T_WriteBlankField(7, "^")); //write file headers



                //WRITING FILE BATCH HEADER TO THE STREAM WRITER
                intCounter = intCounter + 1;
                cmnService.J_WriteLine(ref sss,
                TdsMan.T_WriteField(intCounter.ToString())
                + TdsMan.T_WriteField("BH") //CODE BH FIELD 2 CHAR
                + TdsMan.T_WriteField("1")  // Batch number field 3 char
                + TdsMan.T_WriteField(txtTotalChallanRecords.Text)  // challan records in a batch  field 4  char
                + TdsMan.T_WriteField(strFormNo) // FORM NO field 5 to 7 char
                + TdsMan.T_WriteBlankField(7, "^") // 7 plus one segment blank field 8 to 15 char
                + TdsMan.T_WriteField(txtTAN.Text) // tan number field 16 to 25 char
                + TdsMan.T_WriteBlankField(1, "^") // 1 blank space field 26 to 27 char
                + TdsMan.T_WriteField(txtPAN.Text) // pan number field 27 to 37 char
                + TdsMan.T_WriteField(cmnService.J_Left(txtAssessmentYear.Text, 4) + cmnService.J_Right(txtAssessmentYear.Text, 2)) // assessment year field 38 to 43 char   
                + TdsMan.T_WriteField(cmnService.J_Left(cmbFinancialYear.Text, 4) + cmnService.J_Right(cmbFinancialYear.Text, 2)) // financial year field 44 to 49 char
                + TdsMan.T_WriteField(cmbQuarter.Text) // quarter char 50 to 51
                + TdsMan.T_WriteField(txtDedEmpColName.Text)
                + TdsMan.T_WriteField(txtBranch.Text)
                + TdsMan.T_WriteField(txtAddress1.Text)
                + TdsMan.T_WriteField(txtAddress4.Text)
                + TdsMan.T_WriteField(txtAddress2.Text)
                + TdsMan.T_WriteField(txtAddress5.Text)
                + TdsMan.T_WriteField(txtAddress3.Text)
                + TdsMan.T_WriteField(strStateCode)
                + TdsMan.T_WriteField(txtPIN.Text)
                + TdsMan.T_WriteField(txtEmail.Text)
                + TdsMan.T_WriteField(txtSTD.Text)
                + TdsMan.T_WriteField(txtPhone.Text)
                + TdsMan.T_WriteField(strIsAddressChanged)
                + TdsMan.T_WriteField((cmnService.J_Left(txtDeductorType.Text, 2).Trim()))
                + TdsMan.T_WriteField(txtRPName.Text)
                + TdsMan.T_WriteField(txtRPDesignation.Text)
                + TdsMan.T_WriteField(txtRPAddress1.Text)
                + TdsMan.T_WriteField(txtRPAddress4.Text)
                + TdsMan.T_WriteField(txtRPAddress2.Text)
                + TdsMan.T_WriteField(txtRPAddress5.Text)
                + TdsMan.T_WriteField(txtRPAddress3.Text)
                + TdsMan.T_WriteField(strRPStateCode)
                + TdsMan.T_WriteField(txtRPPIN.Text)
                + TdsMan.T_WriteField(txtRPEmail.Text)
                + TdsMan.T_WriteField(strPhoneNo)
                + TdsMan.T_WriteField(txtRPSTD.Text)
                + TdsMan.T_WriteField(txtRPPhone.Text)
                + TdsMan.T_WriteField(strIsRepPersonAddressChanged)
                + TdsMan.T_WriteField(txtTotalChallanAmount.Text)
                + TdsMan.T_WriteBlankField(3, "^")
                + TdsMan.T_WriteField("N")    // BSSRM field
                + TdsMan.T_WriteBlankField(2, "^")
                + TdsMan.T_WriteField(strDStateCode)
                + TdsMan.T_WriteField(txtPAOCode.Text)
                + TdsMan.T_WriteField(txtDDOCode.Text)
                + TdsMan.T_WriteField(strMinistryCode)
                + TdsMan.T_WriteField(txtOtherMinistry.Text)
                + TdsMan.T_WriteBlankField(1, "^")
                + TdsMan.T_WriteField(txtPAORegNo.Text)
                + TdsMan.T_WriteField(txtDDORegNo.Text)
        );


                //Fetching challan details from the database

                strSQL = "SELECT COUNT(*) AS CHALLN_ROW_COUNT      FROM   TRN_CHALLAN      WHERE  BASIC_INFO_ID = " + lngBasicInfoID + " ";
                // This count sizes strArray. It uses the same BASIC_INFO_ID filter as the detail
                // query below, so the array has one row for each row that query returns. A count
                // of 0 gives an array with no rows, and no CD line is written.
                lngChallanID = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL));
                // Column map used by every later strArray index: 0 CHALLAN_ID, 1 SL_NO, 2
                // SECTION_ID, 3 SECTION_NAME, 4 DEPOSIT_DATE, 5 BSR_CODE, 6 CHALLAN_NO, 7
                // TRANSFER_VOUCHER_NO, 8 CHEQUE_NO, 9 to 14 the TDS, surcharge, cess, interest,
                // others and total amounts, 15 to 19 the CTRL_ columns, 20 and 21 the allocated
                // interest and others, 22 REMARKS, 23 BOOK_ENTRY.
                strArray = new string[lngChallanID, 24];


                // Challans are read in SL_NO order, so CD lines appear in deposit serial order. A
                // challan without a section (the deductee rows carry it) has a blank section.
                strSQL = "SELECT TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,            TRN_CHALLAN.SL_NO               AS SL_NO,            TRN_CHALLAN.SECTION_ID          AS SECTION_ID,            MST_SECTION.SECTION_NAME        AS SECTION_NAME,            " + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DEPOSIT_DATE,            TRN_CHALLAN.BSR_CODE            AS BSR_CODE,            TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,            TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,            TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO,            TRN_CHALLAN.TDS                 AS TDS,            TRN_CHALLAN.SURCHARGE           AS SURCHARGE,            TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS,            TRN_CHALLAN.INTEREST            AS INTEREST,            TRN_CHALLAN.OTHERS              AS OTHERS,            TRN_CHALLAN.TOT_TAX             AS TOT_TAX,            TRN_CHALLAN.CTRL_TDS            AS CTRL_TDS,            TRN_CHALLAN.CTRL_SURCHARGE      AS CTRL_SURCHARGE,            TRN_CHALLAN.CTRL_EDU_CESS       AS CTRL_EDU_CESS,            TRN_CHALLAN.CTRL_TOT_TAX        AS CTRL_TOT_TAX,            TRN_CHALLAN.CTRL_TOT            AS CTRL_TOT,            TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED,            TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED,            TRN_CHALLAN.REMARKS             AS REMARKS,            TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY     FROM   TRN_CHALLAN LEFT JOIN MST_SECTION ON TRN_CHALLAN.SECTION_ID = MST_SECTION.SECTION_ID      WHERE  BASIC_INFO_ID          = " + lngBasicInfoID + "      ORDER BY SL_NO";

                // DEPOSIT_DATE is already formatted DD/MM/YYYY by J_SQLDBFormat in the query text,
                // which is the form later given to J_ConvertToIntDDMMYYYY.
                objDataReader2 = dmlService.J_ExecSqlReturnReader(strSQL);

                if (objDataReader2 == null) //the query failed and its error is shown: return false
                {
                    return false;
                }


                // Every column is stored as a string. A NULL column arrives as DBNull, whose
                // ToString gives an empty string, so no cell in a copied row is left null.
                while (objDataReader2.Read())
                {
                    strArray[lngCtr, 0] = objDataReader2["CHALLAN_ID"].ToString();
                    strArray[lngCtr, 1] = objDataReader2["SL_NO"].ToString();
                    strArray[lngCtr, 2] = objDataReader2["SECTION_ID"].ToString();
                    strArray[lngCtr, 3] = objDataReader2["SECTION_NAME"].ToString();
                    strArray[lngCtr, 4] = objDataReader2["DEPOSIT_DATE"].ToString();
                    strArray[lngCtr, 5] = objDataReader2["BSR_CODE"].ToString();
                    strArray[lngCtr, 6] = objDataReader2["CHALLAN_NO"].ToString();
                    strArray[lngCtr, 7] = objDataReader2["TRANSFER_VOUCHER_NO"].ToString();
                    strArray[lngCtr, 8] = objDataReader2["CHEQUE_NO"].ToString();
                    strArray[lngCtr, 9] = objDataReader2["TDS"].ToString();
                    strArray[lngCtr, 10] = objDataReader2["SURCHARGE"].ToString();
                    strArray[lngCtr, 11] = objDataReader2["EDUCATION_CESS"].ToString();
                    strArray[lngCtr, 12] = objDataReader2["INTEREST"].ToString();
                    strArray[lngCtr, 13] = objDataReader2["OTHERS"].ToString();
                    strArray[lngCtr, 14] = objDataReader2["TOT_TAX"].ToString();
                    strArray[lngCtr, 15] = objDataReader2["CTRL_TDS"].ToString();
                    strArray[lngCtr, 16] = objDataReader2["CTRL_SURCHARGE"].ToString();
                    strArray[lngCtr, 17] = objDataReader2["CTRL_EDU_CESS"].ToString();
                    strArray[lngCtr, 18] = objDataReader2["CTRL_TOT_TAX"].ToString();
                    strArray[lngCtr, 19] = objDataReader2["CTRL_TOT"].ToString();
                    strArray[lngCtr, 20] = objDataReader2["INTEREST_ALLOCATED"].ToString();
                    strArray[lngCtr, 21] = objDataReader2["OTHERS_ALLOCATED"].ToString();
                    strArray[lngCtr, 22] = objDataReader2["REMARKS"].ToString();
                    strArray[lngCtr, 23] = objDataReader2["BOOK_ENTRY"].ToString();
                    lngCtr++;
                }
                // The challan reader is closed before the loop below opens a deductee reader for
                // each challan. This is why the rows were buffered first.
                objDataReader2.Close();

                //writing cheque details to the file
                if (lngCtr > 0)
                {
                    // Iterates only over the rows actually read (lngCtr), in the SL_NO order of
                    // the query.
                    for (Int64 ctr2_26 = 0; ctr2_26 <= lngCtr - 1; ctr2_26++)
                    {
                        intCounter = intCounter + 1;
                        // All per-challan values are cleared here, so nothing from the previous
                        // challan's CD or DD lines is carried into this one.
                        strBookEntry = "";
                        strChequeNo = "";
                        strNilDeductionFlag = "";
                        strChallanID = "";
                        strFilingStatus = "";
                        dblChallanTotalTax = 0;
                        lngChallanID = 0;
                        // Column 0 is CHALLAN_ID. It is used both for the deductee count and for
                        // the deductee query filter.
                        lngChallanID = cmnService.J_ReturnInt32Value(strArray[ctr2_26, 0]);

                        // Despite its name, strChallanID receives the number of deductee detail
                        // rows linked to this challan, and that count is what the CD line carries
                        // in its place.
                        strChallanID = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(DEDUCTEE_DETAIL_ID) AS COUNT_DEDUCTEE_DETAIL_ID FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID = " + lngChallanID));

                        // Column 14 is TOT_TAX. It decides the nil-deduction case and which date
                        // goes into the CD line.
                        dblChallanTotalTax = cmnService.J_ReturnDoubleValue(strArray[ctr2_26, 14]);

                        // Exact comparison with zero. For example, TOT_TAX "0" gives flag "Y" and
                        // the quarter-end date for the selected quarter and financial year.
                        // TOT_TAX "1500" gives flag "N" and the challan's deposit date from column
                        // 4.
                        if (dblChallanTotalTax == 0)
                        {
                            strNilDeductionFlag = "Y";
                            strFilingStatus = TdsMan.J_ConvertToIntDDMMYYYY(TdsMan.T_ReturnQuarterEndDate(cmbQuarter.Text, cmbFinancialYear.Text));
                        }
                        else
                        {
                            strNilDeductionFlag = "N";
                            strFilingStatus = TdsMan.J_ConvertToIntDDMMYYYY(strArray[ctr2_26, 4]);
                        }

                        // Column 23 is BOOK_ENTRY, where only "1" (after trimming) counts as a
                        // book entry. A book entry writes no cheque number. Any other value writes
                        // the trimmed cheque number from column 8, or "0" when it is blank.
                        if (strArray[ctr2_26, 23].Trim() == "1")
                        {
                            strBookEntry = "Y"; //Yes Book Entry
                            strChequeNo = "";
                        }
                        else
                        {
                            strBookEntry = "N"; // No Book Entry
                            if (strArray[ctr2_26, 8].Trim() == "")
                                strChequeNo = "0";
                            else
                                strChequeNo = strArray[ctr2_26, 8].Trim();
                        }

                        // A nil-deduction challan always gets an empty cheque number, even if the
                        // book-entry branch above set one.
                        if (strNilDeductionFlag == "Y")
                            strChequeNo = "";


                        // The amounts are written with the "0.00" format. After the total tax
                        // (column 14), the order is column 18, then 15, 16, 17, 19, 20 and 21,
                        // which is not their array order. Column 2, SECTION_ID, is never written;
                        // only the section name from column 3 is.
                        cmnService.J_WriteLine(ref sss,
                        TdsMan.T_WriteField(intCounter.ToString()) //COUNTER 
                        + TdsMan.T_WriteField("CD") //CODE CD 2 BYTES
                        + TdsMan.T_WriteField("1")   // Batch number 3 BYTES
                        + TdsMan.T_WriteField(strArray[ctr2_26, 1]) //Deposite Slno 4 to 6 BYTES
                        + TdsMan.T_WriteField(strChallanID) //Challan Detail ID 7 to 10
                        + TdsMan.T_WriteField(strNilDeductionFlag) //nil Deduction  11 to 16
                        + TdsMan.T_WriteBlankField(5, "^") //5 Blank (we have to pad here) field 12 to 16 BYTES
                        + TdsMan.T_WriteField(strArray[ctr2_26, 6]) //Challan number 17 to 22 BYTES
                        + TdsMan.T_WriteBlankField(1, "^")    //Space for Challan Serial number
                        + TdsMan.T_WriteField(strArray[ctr2_26, 7]) // Transfer Voucher number 24 TO 32 BYTES
                        + TdsMan.T_WriteBlankField(1, "^") //challan Serial number
                        + TdsMan.T_WriteField(strArray[ctr2_26, 5]) //BSR CODE 34 TO 40 bytes
                        + TdsMan.T_WriteBlankField(1, "^")  //space for date of deduction
                        + TdsMan.T_WriteField(strFilingStatus)  // Filing Status 42 to 49 bytes
                        + TdsMan.T_WriteBlankField(2, "^")  //space for deduction quater
                        + TdsMan.T_WriteField(strArray[ctr2_26, 3])  //section 52 to 58 bytes
                        + TdsMan.T_WriteField(strArray[ctr2_26, 9], "0.00") //58 to 76 bytes tds
                        + TdsMan.T_WriteField(strArray[ctr2_26, 10], "0.00")  // surcharge 77 to 95 bytes
                        + TdsMan.T_WriteField(strArray[ctr2_26, 11], "0.00") //edu cess 96 to 114 bytes
                        + TdsMan.T_WriteField(strArray[ctr2_26, 12], "0.00") //interest 115 to 133 bytes
                        + TdsMan.T_WriteField(strArray[ctr2_26, 13], "0.00") //others 134 to 151 bytes
                        + TdsMan.T_WriteField(strArray[ctr2_26, 14], "0.00") //total tax deducted  152 to 170 bytes
                        + TdsMan.T_WriteBlankField(1, "^") //space for book adjustment flag
                        + TdsMan.T_WriteField(strArray[ctr2_26, 18], "0.00") //total deposited tax 172 to 189 bytes
                        + TdsMan.T_WriteField(strArray[ctr2_26, 15], "0.00")  // demand tds 190 to 208 bytes
                        + TdsMan.T_WriteField(strArray[ctr2_26, 16], "0.00") // demand surcharge 209 to 227 bytes
                        + TdsMan.T_WriteField(strArray[ctr2_26, 17], "0.00")  //demand edu cess 228 to 245 bytes
                        + TdsMan.T_WriteField(strArray[ctr2_26, 19], "0.00") // demand total 246 to 264 bytes
                        + TdsMan.T_WriteField(strArray[ctr2_26, 20], "0.00") // demand interest 265 to 282 bytes
                        + TdsMan.T_WriteField(strArray[ctr2_26, 21], "0.00") //demand others 283 to 301 bytes
                        + TdsMan.T_WriteField(strChequeNo) // cheque number 302 to 311 bytes
                        + TdsMan.T_WriteField(System.Convert.ToString(strBookEntry))  //PAYMENT;PTAX;BOOK 312 to 315 byte
                        + TdsMan.T_WriteField(strArray[ctr2_26, 22])
        );

                        //Fetching deductee attached with particular challans

                        string[,] sqlArray = { { "MST_DEDUCTEE.DEDUCTEE_PAN = 'PANNOTAVBL'", "F", "C", "T" }, { "MST_DEDUCTEE.DEDUCTEE_PAN <> 'PANNOTAVBL'", "F", "TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG", "F" } };

                        // The query text ends in a trailing comma because the NON_DEDUCTION_FLAG
                        // column is appended next, in one of two forms.
                        this.strSQL = "SELECT TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID   AS DEDUCTEE_DETAIL_ID,            TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO,            MST_DEDUCTEE.DEDUCTEE_ID                  AS DEDUCTEE_ID,            MST_DEDUCTEE.DEDUCTEE_NAME                AS DEDUCTEE_NAME,            MST_DEDUCTEE.DEDUCTEE_PAN                 AS DEDUCTEE_PAN,            MST_DEDUCTEE.DEDUCTEE_CODE                AS DEDUCTEE_CODE,            " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "  AS PAYMENT_DATE,            " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DEDUCTED_DATE,            TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT,            TRN_DEDUCTEE_DETAILS.RATE                 AS RATE,            TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT,            TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT,            TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT,            TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT,            TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT,            TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY      AS CASH_BOOK_ENTRY,";

                        // At version 3.0 or above, sqlArray is passed to J_SQLDBFormat with
                        // Case_End to build the column from two conditions: DEDUCTEE_PAN equal to
                        // 'PANNOTAVBL', and not equal to it. The second condition is paired with
                        // the stored flag column. Older versions read the stored flag directly.
                        // Both forms are aliased NON_DEDUCTION_FLAG, which the DD line reads.
                        if (cmnService.J_ReturnDoubleValue(strFVUVersion) >= cmnService.J_ReturnDoubleValue("3.0"))
                            strSQL += cmnService.J_SQLDBFormat(sqlArray, J_SQLColFormat.Case_End) + " AS NON_DEDUCTION_FLAG ";
                        else
                            strSQL += "TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG AS NON_DEDUCTION_FLAG ";

                        // Deductees are joined through PARTY_ID and restricted to the current
                        // challan's ID. They are ordered by their own SL_NO, which is the order of
                        // the DD lines under this CD line.
                        this.strSQL += "FROM   TRN_DEDUCTEE_DETAILS,            MST_DEDUCTEE      WHERE  TRN_DEDUCTEE_DETAILS.PARTY_ID   = MST_DEDUCTEE.DEDUCTEE_ID      AND    TRN_DEDUCTEE_DETAILS.CHALLAN_ID = " + lngChallanID + "      ORDER BY TRN_DEDUCTEE_DETAILS.CHALLAN_ID, TRN_DEDUCTEE_DETAILS.SL_NO";

                        // A new reader is opened for each challan and closed after its DD lines,
                        // so only one deductee reader is open at a time.
                        objDataReader22 = dmlService.J_ExecSqlReturnReader(strSQL);

                        if (objDataReader22 == null) //the query failed and its error is shown: return false
                        {
                            return false;
                        }


                        string strPaymentDate = "";
                        string strTaxDeductedDate = "";

                        while (objDataReader22.Read())
                        {
                            // Each deductee row takes the next line number, so its DD lines are
                            // numbered straight after their CD line.
                            intCounter = intCounter + 1;
                            // Both dates come from the query already in DD/MM/YYYY form, the same
                            // path used for the challan deposit date.
                            strPaymentDate = TdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(objDataReader22["PAYMENT_DATE"]));
                            strTaxDeductedDate = TdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(objDataReader22["DEDUCTED_DATE"]));

                            //writing particular challan's payee details to the file
                            if (System.Convert.ToString(objDataReader22["CASH_BOOK_ENTRY"]) == "1")
                                strBookEntry = "Y"; //Yes Book Entry
                            else
                                strBookEntry = "N"; // No Book Entry


                            // strBookEntry here comes from this deductee's CASH_BOOK_ENTRY, not
                            // from the challan. The CD line has already been written, so changing
                            // it here does not affect that line. Column 1 of strArray repeats the
                            // challan's SL_NO, which ties each DD line to its CD line.
                            // DEDUCTEE_CODE goes through ToInt16, so "02" is written as "2", and a
                            // non-numeric code throws into the catch below. The rate uses the
                            // "0.0000" format.
                            cmnService.J_WriteLine(ref sss,
                            TdsMan.T_WriteField(intCounter.ToString())  //counter 1 to 4 bytes
                            + TdsMan.T_WriteField("DD") // code DD 5 to 6 bytes
                            + TdsMan.T_WriteField("1")  // batch no 7 bytes
                            + TdsMan.T_WriteField(strArray[ctr2_26, 1]) // deposit sl no 8 to 10 bytes
                            + TdsMan.T_WriteField(System.Convert.ToString(objDataReader22["SL_NO"])) // particular deductee sl no from 11 to 14 bytes
                            + TdsMan.T_WriteField("O") // display type from 15 to 16 bytes
                            + TdsMan.T_WriteBlankField(1, "^") //17th character gets blank                      
                            + TdsMan.T_WriteField(System.Convert.ToString(System.Convert.ToInt16(Convert.ToString(objDataReader22["DEDUCTEE_CODE"])))) // deductee code from 18 to 19 bytes
                            + TdsMan.T_WriteBlankField(1, "^") // 20 for space for deductee ref no from 20 to 29 bytes
                            + TdsMan.T_WriteField(System.Convert.ToString(objDataReader22["DEDUCTEE_PAN"])) // particular deductee pan no from 30 to 40 bytes
                            + TdsMan.T_WriteBlankField(2, "^")
                            + TdsMan.T_WriteField(System.Convert.ToString(objDataReader22["DEDUCTEE_NAME"])) // particular deductee name from 43 to 72 bytes
                            + TdsMan.T_WriteField(System.Convert.ToString(objDataReader22["TAX_AMOUNT"]), "0.00") //tax amount from 73 to 91 ybytes
                            + TdsMan.T_WriteField(System.Convert.ToString(objDataReader22["SURCHARGE_AMOUNT"]), "0.00") // surcharge amount 92 to 11o bytes
                            + TdsMan.T_WriteField(System.Convert.ToString(objDataReader22["CESS_AMOUNT"]), "0.00") // cess amount 111 to 129 bytes
                            + TdsMan.T_WriteField(System.Convert.ToString(objDataReader22["TOTAL_AMOUNT"]), "0.00") //total amount 130 to 148 bytes
                            + TdsMan.T_WriteBlankField(1, "^") // 149 for book adjustment flag
                            + TdsMan.T_WriteField(System.Convert.ToString(objDataReader22["TAX_DEPOSITED_AMOUNT"]), "0.00") //total deposited amount 150 to 168
                            + TdsMan.T_WriteBlankField(2, "^")
                            + TdsMan.T_WriteField(Convert.ToString(objDataReader22["PAYMENT_AMOUNT"]), "0.00")  //payment amount 171 to 189
                            + TdsMan.T_WriteField(strPaymentDate)  //payment date 190 to 197
                            + TdsMan.T_WriteField(strTaxDeductedDate)  // deduction date 198 to 205
                            + TdsMan.T_WriteBlankField(1, "^") // 206th  character gets blank
                            + TdsMan.T_WriteField(Convert.ToString(objDataReader22["RATE"]), "0.0000")  // rate tax from 207 to 212 bytes
                            + TdsMan.T_WriteBlankField(1, "^") //213th character gets blank
                            + TdsMan.T_WriteField(System.Convert.ToString(strBookEntry)) //payment/p tax/book entry indentification flag
                            + TdsMan.T_WriteBlankField(1, "^")
                            + TdsMan.T_WriteField(Convert.ToString(objDataReader22["NON_DEDUCTION_FLAG"]))
                            + TdsMan.T_WriteBlankField(2, "^")
            );
                        }
                        // The deductee reader is closed before the loop moves to the next challan
                        // and opens another one.
                        objDataReader22.Close();
                    }
                }

                // The writer is flushed and closed only on this success path, after every CD and
                // DD line has been written.
                sss.Flush();
                sss.Close();

                return true;
            }
            catch (Exception exp)
            {
                // Any exception from a query, a conversion or the writer is shown to the user, and
                // the caller sees false.
                cmnService.J_UserMessage(exp.Message);
                return false;
            }
        }


        #endregion


    }
}
