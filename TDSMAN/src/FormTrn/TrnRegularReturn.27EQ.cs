/*
 * Writes a quarterly return as a text file of numbered records. It writes an FH file header, then
 * a BH batch header built from the form's deductor and responsible-person fields. Then, for each
 * TRN_CHALLAN row of lngBasicInfoID, it writes a CD challan record followed by one DD record per
 * TRN_DEDUCTEE_DETAILS row of that challan. One counter numbers every line in file order across
 * all record types. Challan rows are first copied into the class field strArray and their reader
 * is closed before the per-challan deductee queries run. The FVU_VERSION of the selected financial
 * year decides whether the responsible person's mobile number is written and how
 * NON_DEDUCTION_FLAG is selected.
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
        /// Returns false without writing when ValidateFields fails, when a reader comes back null,
        /// or when an exception is caught. It returns true only after the writer from
        /// J_ReturnStreamWriter has been flushed and closed. The FVU lookup and the mobile-number
        /// read sit ahead of the try, so an exception there reaches the caller instead of the
        /// message box.
        /// </summary>
        private bool GenerateTextFile27EQ(string strInputFilePath)
        {
            // GetItemData gives the ASST_ID stored on the selected financial-year item. That id
            // picks the MST_ASSESSMENT row whose FVU_VERSION is read here as text.
            string strFVU = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FVU_VERSION FROM MST_ASSESSMENT WHERE ASST_ID = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex))));
            string strRPMobileNo = "";
            // Versions are compared as numbers after J_ReturnDoubleValue. For example, '3.1'
            // passes and the mobile number is written, while '2.9' leaves strRPMobileNo empty in
            // the batch header.
            if (cmnService.J_ReturnDoubleValue(strFVU) >= cmnService.J_ReturnDoubleValue("3.0"))
                strRPMobileNo = txtRPMobileNo.Text;
            StreamWriter sw = null;
            int intRecordCounter = 0;
            string strStatementType = "1";
            string strAMC_Address_Change = "";
            string strAMC_Responsible_Person_Add_Change = "";
            System.Data.IDataReader objChallanReader = null;
            System.Data.IDataReader objDedDetReader = null;
            Int64 lngTotChallanRow = 0;
            string strNilChallanFlag = "";
            Int64 lngChallanID = 0;
            string strCount_Deductee = "";
            string strMinorHeadCode = "";
            string strBSRCode = "";
            string strTransferVoucherNo = "";
            string strChequeNo = "";
            string strDepositDate = "";
            // These initial values never reach the file, because each challan iteration clears
            // strBookentry and strChallanRemarks before use.
            string strBookentry = "N";
            string strChallanRemarks = "N";
            double dblTotalChallanTaxes = 0;
            try
            {
                if (!ValidateFields())
                    return false;
                // The two address-change checkboxes become the single-letter Y/N flags written
                // into the batch header.
                if (chkAddressChange.Checked == true)
                    strAMC_Address_Change = "Y";
                else
                    strAMC_Address_Change = "N";

                if (chkRPAddressChange.Checked == true)
                    strAMC_Responsible_Person_Add_Change = "Y";
                else
                    strAMC_Responsible_Person_Add_Change = "N";

                sw = cmnService.J_ReturnStreamWriter(strInputFilePath);

                //FIle Header
                intRecordCounter = intRecordCounter + 1;
                // The file header is record number 1. It holds fixed literals, the current date
                // converted by J_ConvertToIntDDMMYYYY, strStatementType and the TAN, then seven
                // blank fields. The layout is positional, so adding a field or changing a blank
                // count moves every field after it.
                cmnService.J_WriteLine(ref sw, TdsMan.T_WriteField(intRecordCounter.ToString()) + TdsMan.T_WriteField("FH") + TdsMan.T_WriteField("TC1") + TdsMan.T_WriteField("R") + TdsMan.T_WriteField(Convert.ToString(TdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(System.DateTime.Now)))) + TdsMan.T_WriteField(strStatementType) + TdsMan.T_WriteField("D") + TdsMan.T_WriteField(txtTAN.Text) + TdsMan.T_WriteField("1") + TdsMan.T_WriteField("TDS-MAN") + TdsMan.T_WriteBlankField(7, "^"));

                //Batch Header
                intRecordCounter = intRecordCounter + 1;
                // The challan count and the total amount come from form text boxes, not from the
                // TRN_CHALLAN queries below. The year fields keep the first four and last two
                // characters, so a seven-character value such as 'NNNN-NN' loses its middle
                // separator. Address lines are written in the order 1, 4, 2, 5, 3, for the
                // deductor and for the responsible person alike.
                cmnService.J_WriteLine(ref sw, TdsMan.T_WriteField(intRecordCounter.ToString()) + TdsMan.T_WriteField("BH") + TdsMan.T_WriteField("1") + TdsMan.T_WriteField(txtTotalChallanRecords.Text) + TdsMan.T_WriteField(strFormNo) + TdsMan.T_WriteBlankField(7, "^") + TdsMan.T_WriteField(txtTAN.Text) + TdsMan.T_WriteBlankField(1, "^") + TdsMan.T_WriteField(txtPAN.Text) +
                    TdsMan.T_WriteField(cmnService.J_Left(txtAssessmentYear.Text, 4) + cmnService.J_Right(txtAssessmentYear.Text, 2)) +
                    TdsMan.T_WriteField(cmnService.J_Left(cmbFinancialYear.Text, 4) + cmnService.J_Right(cmbFinancialYear.Text, 2)) +
                    TdsMan.T_WriteField(cmbQuarter.Text) + TdsMan.T_WriteField(txtDedEmpColName.Text) + TdsMan.T_WriteField(txtBranch.Text) +
                    TdsMan.T_WriteField(txtAddress1.Text) + TdsMan.T_WriteField(txtAddress4.Text) + TdsMan.T_WriteField(txtAddress2.Text) +
                    TdsMan.T_WriteField(txtAddress5.Text) + TdsMan.T_WriteField(txtAddress3.Text) + TdsMan.T_WriteField(strStateCode) +
                    TdsMan.T_WriteField(txtPIN.Text) + TdsMan.T_WriteField(txtEmail.Text) + TdsMan.T_WriteField(txtSTD.Text) + TdsMan.T_WriteField(txtPhone.Text) +
                    TdsMan.T_WriteField(strAMC_Address_Change) +
                    TdsMan.T_WriteField(cmnService.J_Left(txtDeductorType.Text, 2).Trim()) +
                    TdsMan.T_WriteField(txtRPName.Text) + TdsMan.T_WriteField(txtRPDesignation.Text) +
                    TdsMan.T_WriteField(txtRPAddress1.Text) + TdsMan.T_WriteField(txtRPAddress4.Text) +
                    TdsMan.T_WriteField(txtRPAddress2.Text) + TdsMan.T_WriteField(txtRPAddress5.Text) +
                    TdsMan.T_WriteField(txtRPAddress3.Text) + TdsMan.T_WriteField(strRPStateCode) + TdsMan.T_WriteField(txtRPPIN.Text) +
                    TdsMan.T_WriteField(txtRPEmail.Text) + TdsMan.T_WriteField(strRPMobileNo) + TdsMan.T_WriteField(txtRPSTD.Text) + TdsMan.T_WriteField(txtRPPhone.Text) +
                    TdsMan.T_WriteField(strAMC_Responsible_Person_Add_Change) + TdsMan.T_WriteField(txtTotalChallanAmount.Text) + TdsMan.T_WriteBlankField(3, "^") +
                    TdsMan.T_WriteField("N") + TdsMan.T_WriteBlankField(2, "^") + TdsMan.T_WriteField(strDStateCode) +
                    TdsMan.T_WriteField(txtPAOCode.Text) + TdsMan.T_WriteField(txtDDOCode.Text) + TdsMan.T_WriteField(strMinistryCode) +
                    TdsMan.T_WriteField(txtOtherMinistry.Text) + TdsMan.T_WriteBlankField(1, "^") +
                    TdsMan.T_WriteField(txtPAORegNo.Text) + TdsMan.T_WriteField(txtDDORegNo.Text));

                //Get Challan Records
                strSQL = "SELECT COUNT(*) AS CHALLN_ROW_COUNT " +
                            " FROM   TRN_CHALLAN " +
                            " WHERE  BASIC_INFO_ID          = " + lngBasicInfoID + " ";
                // This count fixes the number of rows in strArray. The read loop below fills one
                // array row per reader row, so both queries have to see the same set of challans.
                lngTotChallanRow = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL));
                // strArray is a class field that GenerateTextFile27Q also assigns, and this line
                // replaces whatever it held. Its column indexes 0–23 follow the order of the
                // SELECT list below.
                strArray = new string[lngTotChallanRow, 24];
                // J_SQLDBFormat turns DEPOSIT_DATE into day-month-year text inside the query. The
                // LEFT JOIN keeps challans that have no MST_SECTION match, and their SECTION_NAME
                // arrives as DBNull, which ToString turns into an empty string.
                strSQL = "SELECT TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID, " +
                         "       TRN_CHALLAN.SL_NO               AS SL_NO, " +
                         "       TRN_CHALLAN.SECTION_ID          AS SECTION_ID, " +
                         "       MST_SECTION.SECTION_NAME        AS SECTION_NAME, " +
                         "       " + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE",
                J_SQLColFormat.DateFormatDDMMYYYY) + " AS DEPOSIT_DATE, " +
                         "       TRN_CHALLAN.BSR_CODE            AS BSR_CODE, " +
                         "       TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO, " +
                         "       TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO, " +
                         "       TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO, " +
                         "       TRN_CHALLAN.TDS                 AS TDS, " +
                         "       TRN_CHALLAN.SURCHARGE           AS SURCHARGE, " +
                         "       TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS, " +
                         "       TRN_CHALLAN.INTEREST            AS INTEREST, " +
                         "       TRN_CHALLAN.OTHERS              AS OTHERS, " +
                         "       TRN_CHALLAN.TOT_TAX             AS TOT_TAX, " +
                         "       TRN_CHALLAN.CTRL_TDS            AS CTRL_TDS, " +
                         "       TRN_CHALLAN.CTRL_SURCHARGE      AS CTRL_SURCHARGE, " +
                         "       TRN_CHALLAN.CTRL_EDU_CESS       AS CTRL_EDU_CESS, " +
                         "       TRN_CHALLAN.CTRL_TOT_TAX        AS CTRL_TOT_TAX, " +
                         "       TRN_CHALLAN.CTRL_TOT            AS CTRL_TOT, " +
                         "       TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED, " +
                         "       TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED, " +
                         "       TRN_CHALLAN.REMARKS             AS REMARKS, " +
                         "       TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY " +
                         " FROM   TRN_CHALLAN LEFT JOIN " +
                         "       MST_SECTION " +
                         " ON     TRN_CHALLAN.SECTION_ID = MST_SECTION.SECTION_ID " +
                         " WHERE  BASIC_INFO_ID          = " + lngBasicInfoID +
                         "      ORDER BY SL_NO";
                // A null reader stops generation with false after both header lines have already
                // been written.
                objChallanReader = dmlService.J_ExecSqlReturnReader(strSQL);
                if (objChallanReader == null)
                {
                    return false;
                }
                Int64 lngChallanCounter = 0;
                // Rows arrive ordered by SL_NO, so the CD records follow challan serial order.
                while (objChallanReader.Read())
                {
                    strArray[lngChallanCounter, 00] = objChallanReader["CHALLAN_ID"].ToString();
                    strArray[lngChallanCounter, 01] = objChallanReader["SL_NO"].ToString();
                    strArray[lngChallanCounter, 02] = objChallanReader["SECTION_ID"].ToString();
                    strArray[lngChallanCounter, 03] = objChallanReader["SECTION_NAME"].ToString();
                    strArray[lngChallanCounter, 04] = objChallanReader["DEPOSIT_DATE"].ToString();
                    strArray[lngChallanCounter, 05] = objChallanReader["BSR_CODE"].ToString();
                    strArray[lngChallanCounter, 06] = objChallanReader["CHALLAN_NO"].ToString();
                    strArray[lngChallanCounter, 07] = objChallanReader["TRANSFER_VOUCHER_NO"].ToString();
                    strArray[lngChallanCounter, 08] = objChallanReader["CHEQUE_NO"].ToString();
                    strArray[lngChallanCounter, 09] = objChallanReader["TDS"].ToString();
                    strArray[lngChallanCounter, 10] = objChallanReader["SURCHARGE"].ToString();
                    strArray[lngChallanCounter, 11] = objChallanReader["EDUCATION_CESS"].ToString();
                    strArray[lngChallanCounter, 12] = objChallanReader["INTEREST"].ToString();
                    strArray[lngChallanCounter, 13] = objChallanReader["OTHERS"].ToString();
                    strArray[lngChallanCounter, 14] = objChallanReader["TOT_TAX"].ToString();
                    strArray[lngChallanCounter, 15] = objChallanReader["CTRL_TDS"].ToString();
                    strArray[lngChallanCounter, 16] = objChallanReader["CTRL_SURCHARGE"].ToString();
                    strArray[lngChallanCounter, 17] = objChallanReader["CTRL_EDU_CESS"].ToString();
                    strArray[lngChallanCounter, 18] = objChallanReader["CTRL_TOT_TAX"].ToString();
                    strArray[lngChallanCounter, 19] = objChallanReader["CTRL_TOT"].ToString();
                    strArray[lngChallanCounter, 20] = objChallanReader["INTEREST_ALLOCATED"].ToString();
                    strArray[lngChallanCounter, 21] = objChallanReader["OTHERS_ALLOCATED"].ToString();
                    strArray[lngChallanCounter, 22] = objChallanReader["REMARKS"].ToString();
                    strArray[lngChallanCounter, 23] = objChallanReader["BOOK_ENTRY"].ToString();
                    lngChallanCounter = lngChallanCounter + 1;
                }

                // Closing the challan reader before any deductee query means only one reader from
                // dmlService is open at a time; that is why the rows are buffered in strArray
                // first.
                objChallanReader.Close();

                // With no challans, only the FH and BH lines are written and the method still
                // returns true.
                if (lngChallanCounter > 0)
                {

                    // Record numbers interleave challans and their deductees. For example, the
                    // headers take 1–2, challan A takes 3, its two deductees take 4–5, and challan
                    // B takes 6.
                    for (long i = 0; i <= lngChallanCounter - 1; i++)
                    {
                        intRecordCounter = intRecordCounter + 1;
                        // Per-challan values are cleared so that nothing carries over from the
                        // previous challan.
                        strNilChallanFlag = "";
                        strChallanRemarks = "";
                        strBookentry = "";
                        strMinorHeadCode = "";
                        strDepositDate = "";
                        dblTotalChallanTaxes = 0;
                        lngChallanID = 0;

                        // strMinorHeadCode ends up holding the number of TRN_DEDUCTEE_DETAILS rows
                        // for this challan. It is written as the fifth field of the CD record.
                        lngChallanID = cmnService.J_ReturnInt32Value(strArray[i, 0]);

                        //Get Deductee Length
                        strMinorHeadCode = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(DEDUCTEE_DETAIL_ID) AS COUNT_DEDUCTEE_DETAIL_ID FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID = " + lngChallanID));

                        // A TOT_TAX of 0 makes this a nil challan: the flag is Y and the deposit
                        // date is the quarter end derived from cmbQuarter and cmbFinancialYear.
                        // Any other value sets N and uses the stored DEPOSIT_DATE. For example,
                        // '0.00' gives Y, and '1500.00' gives N with the challan's own date.
                        dblTotalChallanTaxes = cmnService.J_ReturnDoubleValue(strArray[i, 14]);
                        if (dblTotalChallanTaxes == 0)
                        {
                            strNilChallanFlag = "Y";
                            strDepositDate = TdsMan.J_ConvertToIntDDMMYYYY(TdsMan.T_ReturnQuarterEndDate(cmbQuarter.Text, cmbFinancialYear.Text));
                        }
                        else
                        {
                            strNilChallanFlag = "N";
                            strDepositDate = TdsMan.J_ConvertToIntDDMMYYYY(strArray[i, 4]);
                        }

                        // When BOOK_ENTRY is '1', the flag is Y and strBSRCode is empty. Any other
                        // value gives N, and strBSRCode takes array column 8 (CHEQUE_NO) trimmed,
                        // or '0' when that column is blank.
                        if (strArray[i, 23].Trim() == "1")
                        {
                            strBookentry = "Y";
                            strBSRCode = "";
                        }
                        else
                        {
                            strBookentry = "N";
                            if (strArray[i, 8].Trim() == "")
                                strBSRCode = "0";
                            else
                                strBSRCode = strArray[i, 8].Trim();
                        }
                        // A nil challan always gets an empty strBSRCode, overriding both
                        // book-entry branches above.
                        if (strNilChallanFlag == "Y")
                            strBSRCode = "";
                        // CHALLAN_NO (6), TRANSFER_VOUCHER_NO (7) and BSR_CODE (5) precede the
                        // deposit date and SECTION_NAME. Amounts are written with the '0.00'
                        // format. CTRL_TOT_TAX (18) is written before CTRL_TDS, CTRL_SURCHARGE and
                        // CTRL_EDU_CESS (15–17), so the order is not array order. The record ends
                        // with strBSRCode, the Y/N book-entry flag and REMARKS.
                        cmnService.J_WriteLine(ref sw, TdsMan.T_WriteField(intRecordCounter.ToString()) +
                            TdsMan.T_WriteField("CD") + TdsMan.T_WriteField("1") + TdsMan.T_WriteField(strArray[i, 1]) +
                            TdsMan.T_WriteField(strMinorHeadCode) + TdsMan.T_WriteField(strNilChallanFlag) + TdsMan.T_WriteBlankField(5, "^") + TdsMan.T_WriteField(strArray[i, 6]) +
                            TdsMan.T_WriteBlankField(1, "^") + TdsMan.T_WriteField(strArray[i, 7]) + TdsMan.T_WriteBlankField(1, "^") + TdsMan.T_WriteField(strArray[i, 5]) +
                            TdsMan.T_WriteBlankField(1, "^") + TdsMan.T_WriteField(strDepositDate) + TdsMan.T_WriteBlankField(2, "^") + TdsMan.T_WriteField(strArray[i, 3]) + TdsMan.T_WriteField(strArray[i, 9], "0.00") +
                            TdsMan.T_WriteField(strArray[i, 10], "0.00") + TdsMan.T_WriteField(strArray[i, 11], "0.00") + TdsMan.T_WriteField(strArray[i, 12], "0.00") + TdsMan.T_WriteField(strArray[i, 13], "0.00") + TdsMan.T_WriteField(strArray[i, 14], "0.00") + TdsMan.T_WriteBlankField(1, "^") +
                            TdsMan.T_WriteField(strArray[i, 18], "0.00") + TdsMan.T_WriteField(strArray[i, 15], "0.00") + TdsMan.T_WriteField(strArray[i, 16], "0.00") + TdsMan.T_WriteField(strArray[i, 17], "0.00") + TdsMan.T_WriteField(strArray[i, 19], "0.00") + TdsMan.T_WriteField(strArray[i, 20], "0.00") + TdsMan.T_WriteField(strArray[i, 21], "0.00") + TdsMan.T_WriteField(strBSRCode) + TdsMan.T_WriteField(Convert.ToString(strBookentry)) + TdsMan.T_WriteField(strArray[i, 22]));

                        // This two-row table is handed to J_SQLDBFormat with Case_End to build the
                        // NON_DEDUCTION_FLAG select expression. The first row's condition matches
                        // a PAN equal to the literal 'PANNOTAVBL'; the second matches every other
                        // PAN and names the stored NON_DEDUCTION_FLAG column. It is rebuilt per
                        // challan but used only from FVU 3.0 onward.
                        string[,] arrstrPAN_NA = new string[2, 4]{
                            {"MST_DEDUCTEE.DEDUCTEE_PAN = 'PANNOTAVBL'" , "F","", "T"},
                            {"MST_DEDUCTEE.DEDUCTEE_PAN <> 'PANNOTAVBL'", "F","TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG", "F"}};

                        // This is the deductee query for the current challan, with dates again
                        // returned as day-month-year text. The select list ends in a comma, so one
                        // of the two branches below must append the remaining columns before FROM
                        // is added.
                        strSQL = "SELECT TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID   AS DEDUCTEE_DETAIL_ID, " +
                            "       TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO, " +
                            "       MST_DEDUCTEE.DEDUCTEE_ID                  AS DEDUCTEE_ID, " +
                            "       MST_DEDUCTEE.DEDUCTEE_NAME                AS DEDUCTEE_NAME, " +
                            "       MST_DEDUCTEE.DEDUCTEE_PAN                 AS DEDUCTEE_PAN, " +
                            "       MST_DEDUCTEE.DEDUCTEE_CODE                AS DEDUCTEE_CODE, " +
                            "       " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE",
                 J_SQLColFormat.DateFormatDDMMYYYY) + "  AS PAYMENT_DATE, " +
                            "       " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE",
                 J_SQLColFormat.DateFormatDDMMYYYY) + " AS DEDUCTED_DATE, " +
                            "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, " +
                            "       TRN_DEDUCTEE_DETAILS.RATE                 AS RATE, " +
                            "       TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT, " +
                            "       TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT, " +
                            "       TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT, " +
                            "       TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, " +
                            "       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, " +
                            "       TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY      AS CASH_BOOK_ENTRY,";

                    // From FVU 3.0, the flag column comes from the Case_End expression built from
                    // arrstrPAN_NA; older versions read NON_DEDUCTION_FLAG straight from
                    // TRN_DEDUCTEE_DETAILS. Both branches add TOT_VALUE_PURCHASE, which the DD
                    // record writes.
                    if (cmnService.J_ReturnDoubleValue(strFVU) >= cmnService.J_ReturnDoubleValue("3.0"))
                        strSQL = strSQL + cmnService.J_SQLDBFormat(arrstrPAN_NA,J_SQLColFormat.Case_End) + " " +
                        "AS NON_DEDUCTION_FLAG,   TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE       AS TOT_VALUE_PURCHASE ";
                    else
                        strSQL = strSQL +
                        "TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG AS NON_DEDUCTION_FLAG,   " +
                        "TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE       AS TOT_VALUE_PURCHASE ";

                    // PARTY_ID joins each detail to its MST_DEDUCTEE row as an inner join. The
                    // deductee count written in the CD record comes from a query without this
                    // join.
                    strSQL = strSQL +
                        "FROM   TRN_DEDUCTEE_DETAILS, " +
                        "       MST_DEDUCTEE " +
                        "WHERE  TRN_DEDUCTEE_DETAILS.PARTY_ID   = MST_DEDUCTEE.DEDUCTEE_ID " +
                        "AND    TRN_DEDUCTEE_DETAILS.CHALLAN_ID = " + lngChallanID +
                        "      ORDER BY TRN_DEDUCTEE_DETAILS.CHALLAN_ID, TRN_DEDUCTEE_DETAILS.SL_NO";

                        // A null reader here returns false partway through the file, after this
                        // challan's CD line has been written.
                        objDedDetReader = dmlService.J_ExecSqlReturnReader(strSQL);

                        if (objDedDetReader == null)
                        {
                            return false;
                        }
                        while (objDedDetReader.Read())
                        {
                            // Each deductee line takes the next number in the shared sequence.
                            intRecordCounter = intRecordCounter + 1;
                            string strPaymentDate = null;
                            string strDeductionDate = null;
                            // Both dates are returned as day-month-year text by the query and pass
                            // through J_ConvertToIntDDMMYYYY, as the challan dates do.
                            strPaymentDate = TdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(objDedDetReader["PAYMENT_DATE"]));
                            strDeductionDate = TdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(objDedDetReader["DEDUCTED_DATE"]));
                            // A CASH_BOOK_ENTRY of '1' gives Y; anything else, including NULL read
                            // as empty text, gives N. This reuses strBookentry, which the next
                            // challan clears again.
                            if (Convert.ToString(objDedDetReader["CASH_BOOK_ENTRY"]) == "1")
                                strBookentry = "Y";
                            else
                                strBookentry = "N";
                            // The challan's SL_NO (strArray[i, 1]) ties this line to the CD record
                            // above, followed by the detail's own SL_NO. DEDUCTEE_CODE passes
                            // through Convert.ToInt16, so '01' is written as '1'. A non-numeric or
                            // empty code throws FormatException, which is caught below and ends
                            // generation with false. RATE is written with four decimals and the
                            // amounts with two.
                            cmnService.J_WriteLine(ref sw, TdsMan.T_WriteField(intRecordCounter.ToString()) + TdsMan.T_WriteField("DD") +
                                TdsMan.T_WriteField("1") + TdsMan.T_WriteField(strArray[i, 1]) +
                                TdsMan.T_WriteField(Convert.ToString(objDedDetReader["SL_NO"])) + TdsMan.T_WriteField("O") + TdsMan.T_WriteBlankField(1, "^") + TdsMan.T_WriteField(Convert.ToString(Convert.ToInt16(Convert.ToString(objDedDetReader["DEDUCTEE_CODE"])))) +
                                TdsMan.T_WriteBlankField(1, "^") + TdsMan.T_WriteField(Convert.ToString(objDedDetReader["DEDUCTEE_PAN"])) +
                                TdsMan.T_WriteBlankField(2, "^") + TdsMan.T_WriteField(Convert.ToString(objDedDetReader["DEDUCTEE_NAME"])) + TdsMan.T_WriteField(Convert.ToString(objDedDetReader["TAX_AMOUNT"]), "0.00") +
                                TdsMan.T_WriteField(Convert.ToString(objDedDetReader["SURCHARGE_AMOUNT"]), "0.00") + TdsMan.T_WriteField(Convert.ToString(objDedDetReader["CESS_AMOUNT"]), "0.00") +
                                TdsMan.T_WriteField(Convert.ToString(objDedDetReader["TOTAL_AMOUNT"]), "0.00") + TdsMan.T_WriteBlankField(1, "^") +
                                TdsMan.T_WriteField(Convert.ToString(objDedDetReader["TAX_DEPOSITED_AMOUNT"]), "0.00") + TdsMan.T_WriteBlankField(1, "^") +
                                TdsMan.T_WriteField(Convert.ToString(objDedDetReader["TOT_VALUE_PURCHASE"]), "0.00") +
                                TdsMan.T_WriteField(Convert.ToString(objDedDetReader["PAYMENT_AMOUNT"]), "0.00") + TdsMan.T_WriteField(strPaymentDate) +
                                TdsMan.T_WriteField(strDeductionDate) + TdsMan.T_WriteBlankField(1, "^") +
                                TdsMan.T_WriteField(Convert.ToString(objDedDetReader["RATE"]), "0.0000") + TdsMan.T_WriteBlankField(1, "^") + TdsMan.T_WriteField(Convert.ToString(strBookentry)) + TdsMan.T_WriteBlankField(1, "^") +
                                TdsMan.T_WriteField(Convert.ToString(objDedDetReader["NON_DEDUCTION_FLAG"])) +
                                TdsMan.T_WriteBlankField(2, "^"));
                        }
                        // Each deductee reader is closed before the next challan's reader is
                        // opened.
                        objDedDetReader.Close();
                    }
                }
                // Flush and Close run only on this success path.
                sw.Flush();
                sw.Close();
                return true;
            }
            catch (Exception err)
            {
                // Any exception inside the try is shown to the user through J_UserMessage, and the
                // method returns false.
                cmnService.J_UserMessage(err.Message);
                return false;
            }
        }

    }
}
