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
        /// Writes the Form 24Q return text file as the 26Q writer does: the file header, the batch
        /// header, then each challan followed by its employee (deductee) lines. In Q4 one salary
        /// detail (SD) line per salary row of the return follows the challans, and the batch header
        /// carries their count and their total gross income. It returns true only when every record
        /// was written.
        /// </summary>
        private bool GenerateTextFile24Q(string strInputFilePath)
        {
            string strFVUVersion = Convert.ToString(dmlService.J_ExecSqlReturnScalarWithParameters("SELECT FVU_VERSION FROM MST_ASSESSMENT WHERE ASST_ID = ?", Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex))));
            string strPhoneNo = "";
            if (cmnService.J_ReturnDoubleValue(strFVUVersion) >= cmnService.J_ReturnDoubleValue("3.0"))
                strPhoneNo = txtRPMobileNo.Text;
            StreamWriter objStreamWriter = null;
            int intCounter = 0;
            string strVersionNumber = "1";
            string strIsAddressChanged = "";
            string strIsRepPersonAddressChanged = "";
            string strChequeNo = "";
            IDataReader objIDataReaderChallans = null;
            IDataReader objIDataReaderDeductees = null;
            IDataReader objIDataReaderSalaries = null;
            Int64 lngCtr = 0;
            string strRecords = "";
            Int64 lngChallanID = 0;
            string strNilDeductionFlag = "";
            string strBookEntry = "";
            string strChallanDate = "";
            double dblChallanTotalTax = 0;
            // The salary detail count and gross income total of the batch header stay blank
            // outside Q4, where a 24Q return has no salary details.
            bool blnSalaryDetails = cmbQuarter.Text == QUARTER.Q4;
            string strSalaryDetailCount = "";
            string strSalaryGrossTotalIncome = "";

            try
            {
                if (!ValidateFields()) return false;

                if (chkAddressChange.Checked)
                    strIsAddressChanged = "Y";
                else
                    strIsAddressChanged = "N";

                if (chkRPAddressChange.Checked)
                    strIsRepPersonAddressChanged = "Y";
                else
                    strIsRepPersonAddressChanged = "N";

                if (blnSalaryDetails)
                {
                    strSalaryDetailCount = Convert.ToString(dmlService.J_ExecSqlReturnScalarWithParameters("SELECT COUNT(*) FROM TRN_SALARY_DETAILS WHERE BASIC_INFO_ID = ?", lngBasicInfoID));
                    strSalaryGrossTotalIncome = String.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalarWithParameters("SELECT SUM(GROSS_TOTAL_INCOME) FROM TRN_SALARY_DETAILS WHERE BASIC_INFO_ID = ?", lngBasicInfoID))));
                }

                objStreamWriter = cmnService.J_ReturnStreamWriter(strInputFilePath);

                //WRITING FILE HEADER TO THE FILE.
                intCounter = intCounter + 1;
                cmnService.J_WriteLine(ref objStreamWriter, TdsMan.T_WriteField(intCounter.ToString()) + TdsMan.T_WriteField("FH") + TdsMan.T_WriteField("NS1") + TdsMan.T_WriteField("R") + TdsMan.T_WriteField(Convert.ToString(TdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(DateTime.Now)))) + TdsMan.T_WriteField(strVersionNumber) + TdsMan.T_WriteField("D") + TdsMan.T_WriteField(txtTAN.Text) + TdsMan.T_WriteField("1") + TdsMan.T_WriteField("TDS-MAN") + TdsMan.T_WriteBlankField(7, "^"));

                //WRITING FILE BATCH HEADER TO THE STREAM WRITER
                intCounter = intCounter + 1;
                cmnService.J_WriteLine(ref objStreamWriter,
                TdsMan.T_WriteField(intCounter.ToString())
                + TdsMan.T_WriteField("BH") // record type
                + TdsMan.T_WriteField("1")  // batch number
                + TdsMan.T_WriteField(txtTotalChallanRecords.Text)  // count of challan records
                + TdsMan.T_WriteField(strFormNo) // form number
                + TdsMan.T_WriteBlankField(7, "^") // transaction type to last TAN of deductor
                + TdsMan.T_WriteField(txtTAN.Text) // TAN of deductor
                + TdsMan.T_WriteBlankField(1, "^") // receipt number
                + TdsMan.T_WriteField(txtPAN.Text) // PAN of deductor
                + TdsMan.T_WriteField(cmnService.J_Left(txtAssessmentYear.Text, 4) + cmnService.J_Right(txtAssessmentYear.Text, 2)) // assessment year
                + TdsMan.T_WriteField(cmnService.J_Left(cmbFinancialYear.Text, 4) + cmnService.J_Right(cmbFinancialYear.Text, 2)) // financial year
                + TdsMan.T_WriteField(cmbQuarter.Text) // period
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
                + TdsMan.T_WriteField(txtTotalChallanAmount.Text) // total of deposit amount as per challans
                + TdsMan.T_WriteBlankField(1, "^") // unmatched challan count
                + TdsMan.T_WriteField(strSalaryDetailCount) // count of salary detail records (Q4)
                + TdsMan.T_WriteField(strSalaryGrossTotalIncome) // total gross income as per salary details (Q4)
                + TdsMan.T_WriteField("N")    // AO approval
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
                strArray = new string[Convert.ToInt32(dmlService.J_ExecSqlReturnScalarWithParameters("SELECT COUNT(*) AS CHALLN_ROW_COUNT FROM TRN_CHALLAN WHERE BASIC_INFO_ID = ?", lngBasicInfoID)), 24];

                strSQL = "SELECT TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,            TRN_CHALLAN.SL_NO               AS SL_NO,            TRN_CHALLAN.SECTION_ID          AS SECTION_ID,            MST_SECTION.SECTION_NAME        AS SECTION_NAME,            " + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DEPOSIT_DATE,            TRN_CHALLAN.BSR_CODE            AS BSR_CODE,            TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,            TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,            TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO,            TRN_CHALLAN.TDS                 AS TDS,            TRN_CHALLAN.SURCHARGE           AS SURCHARGE,            TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS,            TRN_CHALLAN.INTEREST            AS INTEREST,            TRN_CHALLAN.OTHERS              AS OTHERS,            TRN_CHALLAN.TOT_TAX             AS TOT_TAX,            TRN_CHALLAN.CTRL_TDS            AS CTRL_TDS,            TRN_CHALLAN.CTRL_SURCHARGE      AS CTRL_SURCHARGE,            TRN_CHALLAN.CTRL_EDU_CESS       AS CTRL_EDU_CESS,            TRN_CHALLAN.CTRL_TOT_TAX        AS CTRL_TOT_TAX,            TRN_CHALLAN.CTRL_TOT            AS CTRL_TOT,            TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED,            TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED,            TRN_CHALLAN.REMARKS             AS REMARKS,            TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY     FROM   TRN_CHALLAN LEFT JOIN MST_SECTION ON TRN_CHALLAN.SECTION_ID = MST_SECTION.SECTION_ID      WHERE  BASIC_INFO_ID          = ?      ORDER BY SL_NO";

                objIDataReaderChallans = dmlService.J_ExecSqlReturnReaderWithParameters(strSQL, lngBasicInfoID);

                if (objIDataReaderChallans == null)
                    return false;

                while (objIDataReaderChallans.Read())
                {
                    strArray[lngCtr, 0] = objIDataReaderChallans["CHALLAN_ID"].ToString();
                    strArray[lngCtr, 1] = objIDataReaderChallans["SL_NO"].ToString();
                    strArray[lngCtr, 2] = objIDataReaderChallans["SECTION_ID"].ToString();
                    strArray[lngCtr, 3] = objIDataReaderChallans["SECTION_NAME"].ToString();
                    strArray[lngCtr, 4] = objIDataReaderChallans["DEPOSIT_DATE"].ToString();
                    strArray[lngCtr, 5] = objIDataReaderChallans["BSR_CODE"].ToString();
                    strArray[lngCtr, 6] = objIDataReaderChallans["CHALLAN_NO"].ToString();
                    strArray[lngCtr, 7] = objIDataReaderChallans["TRANSFER_VOUCHER_NO"].ToString();
                    strArray[lngCtr, 8] = objIDataReaderChallans["CHEQUE_NO"].ToString();
                    strArray[lngCtr, 9] = objIDataReaderChallans["TDS"].ToString();
                    strArray[lngCtr, 10] = objIDataReaderChallans["SURCHARGE"].ToString();
                    strArray[lngCtr, 11] = objIDataReaderChallans["EDUCATION_CESS"].ToString();
                    strArray[lngCtr, 12] = objIDataReaderChallans["INTEREST"].ToString();
                    strArray[lngCtr, 13] = objIDataReaderChallans["OTHERS"].ToString();
                    strArray[lngCtr, 14] = objIDataReaderChallans["TOT_TAX"].ToString();
                    strArray[lngCtr, 15] = objIDataReaderChallans["CTRL_TDS"].ToString();
                    strArray[lngCtr, 16] = objIDataReaderChallans["CTRL_SURCHARGE"].ToString();
                    strArray[lngCtr, 17] = objIDataReaderChallans["CTRL_EDU_CESS"].ToString();
                    strArray[lngCtr, 18] = objIDataReaderChallans["CTRL_TOT_TAX"].ToString();
                    strArray[lngCtr, 19] = objIDataReaderChallans["CTRL_TOT"].ToString();
                    strArray[lngCtr, 20] = objIDataReaderChallans["INTEREST_ALLOCATED"].ToString();
                    strArray[lngCtr, 21] = objIDataReaderChallans["OTHERS_ALLOCATED"].ToString();
                    strArray[lngCtr, 22] = objIDataReaderChallans["REMARKS"].ToString();
                    strArray[lngCtr, 23] = objIDataReaderChallans["BOOK_ENTRY"].ToString();
                    lngCtr++;
                }
                objIDataReaderChallans.Close();

                //writing challan details to the file
                for (Int64 ctr2_24 = 0; ctr2_24 <= lngCtr - 1; ctr2_24++)
                {
                    intCounter = intCounter + 1;
                    lngChallanID = cmnService.J_ReturnInt32Value(strArray[ctr2_24, 0]);

                    strRecords = Convert.ToString(dmlService.J_ExecSqlReturnScalarWithParameters("SELECT COUNT(DEDUCTEE_DETAIL_ID) AS COUNT_DEDUCTEE_DETAIL_ID FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID = ?", lngChallanID));

                    // A challan whose total tax is zero is a nil challan dated at the quarter end,
                    // as in the 26Q file.
                    dblChallanTotalTax = cmnService.J_ReturnDoubleValue(strArray[ctr2_24, 14]);
                    if (dblChallanTotalTax == 0)
                    {
                        strNilDeductionFlag = "Y";
                        strChallanDate = TdsMan.J_ConvertToIntDDMMYYYY(TdsMan.T_ReturnQuarterEndDate(cmbQuarter.Text, cmbFinancialYear.Text));
                    }
                    else
                    {
                        strNilDeductionFlag = "N";
                        strChallanDate = TdsMan.J_ConvertToIntDDMMYYYY(strArray[ctr2_24, 4]);
                    }

                    if (strArray[ctr2_24, 23].Trim() == "1")
                    {
                        strBookEntry = "Y"; //Yes Book Entry
                        strChequeNo = "";
                    }
                    else
                    {
                        strBookEntry = "N"; // No Book Entry
                        if (strArray[ctr2_24, 8].Trim() == "")
                            strChequeNo = "0";
                        else
                            strChequeNo = strArray[ctr2_24, 8].Trim();
                    }

                    if (strNilDeductionFlag == "Y")
                        strChequeNo = "";

                    cmnService.J_WriteLine(ref objStreamWriter,
                    TdsMan.T_WriteField(intCounter.ToString()) // line number
                    + TdsMan.T_WriteField("CD") // record type
                    + TdsMan.T_WriteField("1")   // batch number
                    + TdsMan.T_WriteField(strArray[ctr2_24, 1]) // challan detail record number
                    + TdsMan.T_WriteField(strRecords) // count of deductee records
                    + TdsMan.T_WriteField(strNilDeductionFlag) // nil challan indicator
                    + TdsMan.T_WriteBlankField(5, "^") // challan updation indicator, fillers, last challan number
                    + TdsMan.T_WriteField(strArray[ctr2_24, 6]) // bank challan number
                    + TdsMan.T_WriteBlankField(1, "^") // last transfer voucher number
                    + TdsMan.T_WriteField(strArray[ctr2_24, 7]) // transfer voucher number
                    + TdsMan.T_WriteBlankField(1, "^") // last BSR code
                    + TdsMan.T_WriteField(strArray[ctr2_24, 5]) // BSR code
                    + TdsMan.T_WriteBlankField(1, "^") // last date of challan
                    + TdsMan.T_WriteField(strChallanDate) // date of challan
                    + TdsMan.T_WriteBlankField(2, "^") // fillers
                    + TdsMan.T_WriteField(strArray[ctr2_24, 3]) // section
                    + TdsMan.T_WriteField(strArray[ctr2_24, 9], "0.00") // income tax
                    + TdsMan.T_WriteField(strArray[ctr2_24, 10], "0.00") // surcharge
                    + TdsMan.T_WriteField(strArray[ctr2_24, 11], "0.00") // cess
                    + TdsMan.T_WriteField(strArray[ctr2_24, 12], "0.00") // interest
                    + TdsMan.T_WriteField(strArray[ctr2_24, 13], "0.00") // others
                    + TdsMan.T_WriteField(strArray[ctr2_24, 14], "0.00") // total of deposit amount as per challan
                    + TdsMan.T_WriteBlankField(1, "^") // last total of deposit amount
                    + TdsMan.T_WriteField(strArray[ctr2_24, 18], "0.00") // total tax deposit amount as per deductee annexure
                    + TdsMan.T_WriteField(strArray[ctr2_24, 15], "0.00") // income tax as per deductees
                    + TdsMan.T_WriteField(strArray[ctr2_24, 16], "0.00") // surcharge as per deductees
                    + TdsMan.T_WriteField(strArray[ctr2_24, 17], "0.00") // cess as per deductees
                    + TdsMan.T_WriteField(strArray[ctr2_24, 19], "0.00") // total tax deducted as per deductees
                    + TdsMan.T_WriteField(strArray[ctr2_24, 20], "0.00") // interest allocated
                    + TdsMan.T_WriteField(strArray[ctr2_24, 21], "0.00") // others allocated
                    + TdsMan.T_WriteField(strChequeNo) // cheque number
                    + TdsMan.T_WriteField(strBookEntry) // book entry
                    + TdsMan.T_WriteField(strArray[ctr2_24, 22]) // remarks
        );

                    //Fetching the employee rows attached to this challan
                    string[,] sqlArray = { { "MST_EMPLOYEE.EMPLOYEE_PAN = 'PANNOTAVBL'", "F", "C", "T" }, { "MST_EMPLOYEE.EMPLOYEE_PAN <> 'PANNOTAVBL'", "F", "TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG", "F" } };

                    strSQL = "SELECT TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO,            MST_EMPLOYEE.EMPLOYEE_NAME                AS EMPLOYEE_NAME,            MST_EMPLOYEE.EMPLOYEE_PAN                 AS EMPLOYEE_PAN,            MST_EMPLOYEE.EMPLOYEE_REF                 AS EMPLOYEE_REF,            " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + "  AS PAYMENT_DATE,            " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DEDUCTED_DATE,            TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT,            TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT,            TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT,            TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT,            TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT,            TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT,            TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY      AS CASH_BOOK_ENTRY,            TRN_DEDUCTEE_DETAILS.CERTIFICATE_NO       AS CERTIFICATE_NO,            MST_SECTION.SECTION_NAME                  AS SECTION_NAME,";

                    // As in the 26Q file: from utility version 3.0 an employee without a PAN is
                    // marked "C" (higher rate for want of PAN); before it the stored flag is written.
                    if (cmnService.J_ReturnDoubleValue(strFVUVersion) >= cmnService.J_ReturnDoubleValue("3.0"))
                        strSQL += cmnService.J_SQLDBFormat(sqlArray, J_SQLColFormat.Case_End) + " AS NON_DEDUCTION_FLAG ";
                    else
                        strSQL += "TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG AS NON_DEDUCTION_FLAG ";

                    strSQL += "FROM   (TRN_DEDUCTEE_DETAILS INNER JOIN MST_EMPLOYEE ON TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_EMPLOYEE.EMPLOYEE_ID) LEFT JOIN MST_SECTION ON TRN_DEDUCTEE_DETAILS.SECTION_ID = MST_SECTION.SECTION_ID      WHERE  TRN_DEDUCTEE_DETAILS.CHALLAN_ID = ?      ORDER BY TRN_DEDUCTEE_DETAILS.SL_NO";

                    objIDataReaderDeductees = dmlService.J_ExecSqlReturnReaderWithParameters(strSQL, lngChallanID);

                    if (objIDataReaderDeductees == null)
                        return false;

                    while (objIDataReaderDeductees.Read())
                    {
                        intCounter = intCounter + 1;

                        if (System.Convert.ToString(objIDataReaderDeductees["CASH_BOOK_ENTRY"]) == "1")
                            strBookEntry = "Y"; //Yes Book Entry
                        else
                            strBookEntry = "N"; // No Book Entry

                        // Each employee line repeats its challan's serial number, which ties it to
                        // that challan. The form has no deductee code or rate for salary.
                        cmnService.J_WriteLine(ref objStreamWriter,
                        TdsMan.T_WriteField(intCounter.ToString())  // line number
                        + TdsMan.T_WriteField("DD") // record type
                        + TdsMan.T_WriteField("1")  // batch number
                        + TdsMan.T_WriteField(strArray[ctr2_24, 1]) // challan detail record number
                        + TdsMan.T_WriteField(System.Convert.ToString(objIDataReaderDeductees["SL_NO"])) // deductee detail record number
                        + TdsMan.T_WriteField("O") // mode
                        + TdsMan.T_WriteBlankField(3, "^") // employee serial number, deductee code, last PAN
                        + TdsMan.T_WriteField(System.Convert.ToString(objIDataReaderDeductees["EMPLOYEE_PAN"])) // PAN of the employee
                        + TdsMan.T_WriteBlankField(1, "^") // last PAN reference number
                        + TdsMan.T_WriteField(System.Convert.ToString(objIDataReaderDeductees["EMPLOYEE_REF"])) // PAN reference number
                        + TdsMan.T_WriteField(System.Convert.ToString(objIDataReaderDeductees["EMPLOYEE_NAME"])) // name of the employee
                        + TdsMan.T_WriteField(System.Convert.ToString(objIDataReaderDeductees["TAX_AMOUNT"]), "0.00") // income tax
                        + TdsMan.T_WriteField(System.Convert.ToString(objIDataReaderDeductees["SURCHARGE_AMOUNT"]), "0.00") // surcharge
                        + TdsMan.T_WriteField(System.Convert.ToString(objIDataReaderDeductees["CESS_AMOUNT"]), "0.00") // cess
                        + TdsMan.T_WriteField(System.Convert.ToString(objIDataReaderDeductees["TOTAL_AMOUNT"]), "0.00") // total income tax deducted
                        + TdsMan.T_WriteBlankField(1, "^") // last total income tax deducted
                        + TdsMan.T_WriteField(System.Convert.ToString(objIDataReaderDeductees["TAX_DEPOSITED_AMOUNT"]), "0.00") // total tax deposited
                        + TdsMan.T_WriteBlankField(2, "^") // last total tax deposited, total value of purchase
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderDeductees["PAYMENT_AMOUNT"]), "0.00")  // amount paid
                        + TdsMan.T_WriteField(TdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(objIDataReaderDeductees["PAYMENT_DATE"])))  // date paid
                        + TdsMan.T_WriteField(TdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(objIDataReaderDeductees["DEDUCTED_DATE"])))  // date of deduction
                        + TdsMan.T_WriteBlankField(3, "^") // date of deposit, rate, grossing up indicator
                        + TdsMan.T_WriteField(strBookEntry) // book entry / cash
                        + TdsMan.T_WriteBlankField(1, "^") // date of furnishing the certificate
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderDeductees["NON_DEDUCTION_FLAG"])) // remarks 1
                        + TdsMan.T_WriteBlankField(2, "^") // remarks 2 and 3
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderDeductees["SECTION_NAME"])) // section code
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderDeductees["CERTIFICATE_NO"])) // certificate number u/s 197
        );
                    }
                    objIDataReaderDeductees.Close();
                }

                //writing the salary details (Q4) after the challans
                if (blnSalaryDetails)
                {
                    strSQL = "SELECT TRN_SALARY_DETAILS.*,            MST_EMPLOYEE.EMPLOYEE_NAME AS EMPLOYEE_NAME,            MST_EMPLOYEE.EMPLOYEE_PAN AS EMPLOYEE_PAN,            MST_EMPLOYEE.EMPLOYEE_REF AS EMPLOYEE_REF,            MST_EMPLOYEE.CATEGORY AS CATEGORY,            " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.FROM_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS FROM_DATE_TEXT,            " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.TO_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS TO_DATE_TEXT,            " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.SUPER_ANN_FROM_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS SUPER_ANN_FROM_DATE_TEXT,            " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.SUPER_ANN_TO_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS SUPER_ANN_TO_DATE_TEXT     FROM   TRN_SALARY_DETAILS INNER JOIN MST_EMPLOYEE ON TRN_SALARY_DETAILS.EMPLOYEE_ID = MST_EMPLOYEE.EMPLOYEE_ID      WHERE  TRN_SALARY_DETAILS.BASIC_INFO_ID = ?      ORDER BY TRN_SALARY_DETAILS.SL_NO";

                    objIDataReaderSalaries = dmlService.J_ExecSqlReturnReaderWithParameters(strSQL, lngBasicInfoID);

                    if (objIDataReaderSalaries == null)
                        return false;

                    while (objIDataReaderSalaries.Read())
                    {
                        intCounter = intCounter + 1;

                        // The other exemptions under section 10 are those of the total that the
                        // named clauses do not hold.
                        double dblOtherExemption = cmnService.J_ReturnDoubleValue(Convert.ToString(objIDataReaderSalaries["SEC10_TOTAL_AMOUNT"])) - cmnService.J_ReturnDoubleValue(Convert.ToString(objIDataReaderSalaries["SEC10_5_AMOUNT"])) - cmnService.J_ReturnDoubleValue(Convert.ToString(objIDataReaderSalaries["SEC10_10_AMOUNT"])) - cmnService.J_ReturnDoubleValue(Convert.ToString(objIDataReaderSalaries["SEC10_10A_AMOUNT"])) - cmnService.J_ReturnDoubleValue(Convert.ToString(objIDataReaderSalaries["SEC10_10AA_AMOUNT"])) - cmnService.J_ReturnDoubleValue(Convert.ToString(objIDataReaderSalaries["SEC10_13A_AMOUNT"]));

                        cmnService.J_WriteLine(ref objStreamWriter,
                        TdsMan.T_WriteField(intCounter.ToString()) // line number
                        + TdsMan.T_WriteField("SD") // record type
                        + TdsMan.T_WriteField("1") // batch number
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["SL_NO"])) // salary details record number
                        + TdsMan.T_WriteField("A") // mode
                        + TdsMan.T_WriteBlankField(1, "^") // employee serial number
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["EMPLOYEE_PAN"])) // PAN of the employee
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["EMPLOYEE_REF"])) // PAN reference number
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["EMPLOYEE_NAME"])) // name of the employee
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["CATEGORY"])) // category of the employee
                        + TdsMan.T_WriteField(TdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(objIDataReaderSalaries["FROM_DATE_TEXT"]))) // employed from
                        + TdsMan.T_WriteField(TdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(objIDataReaderSalaries["TO_DATE_TEXT"]))) // employed to
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["SECTION_115BAC_FLAG"]) == "1" ? "N" : "Y") // opting out of taxation u/s 115BAC(1A)
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["TS_GS_SEC_17_1"]), "0.00") // salary u/s 17(1)
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["TS_GS_SEC_17_2"]), "0.00") // perquisites u/s 17(2)
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["TS_GS_SEC_17_3"]), "0.00") // profits in lieu of salary u/s 17(3)
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["TS_GS_TOTAL"]), "0.00") // gross salary from the current employer
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["REPORTED_TAXABLE_AMOUNT"]), "0.00") // reported salary from other employers
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["SEC10_5_AMOUNT"]), "0.00") // travel concession u/s 10(5)
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["SEC10_10_AMOUNT"]), "0.00") // gratuity u/s 10(10)
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["SEC10_10A_AMOUNT"]), "0.00") // commuted pension u/s 10(10A)
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["SEC10_10AA_AMOUNT"]), "0.00") // leave encashment u/s 10(10AA)
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["SEC10_13A_AMOUNT"]), "0.00") // house rent allowance u/s 10(13A)
                        + TdsMan.T_WriteField(Convert.ToString(dblOtherExemption), "0.00") // other exemptions u/s 10
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["SEC10_TOTAL_AMOUNT"]), "0.00") // total exemption u/s 10
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["TS_BALANCE"]), "0.00") // salary from the current employer
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["US_16_IA"]), "0.00") // standard deduction u/s 16(ia)
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["US_16_EA"]), "0.00") // entertainment allowance u/s 16(ii)
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["US_16_TE"]), "0.00") // tax on employment u/s 16(iii)
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["US_16_AGGREGATE"]), "0.00") // total deduction u/s 16
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["INCOME_CHARGEABLE"]), "0.00") // income chargeable under the head salaries
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["AIS_TOTAL"]), "0.00") // other income offered for TDS u/s 192(2B)
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["GROSS_TOTAL_INCOME"]), "0.00") // gross total income
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["CVIA_SEC80C_DED_TOTAL"]), "0.00") // 80C
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["CVIA_SEC80CCC_DED_AMOUNT"]), "0.00") // 80CCC
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["CVIA_SEC80CCD_DED_AMOUNT"]), "0.00") // 80CCD(1)
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["CVIA_TOTAL_80C_80CCC_80CCD_1_DED_AMOUNT"]), "0.00") // 80C, 80CCC and 80CCD(1) together
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["CVIA_SEC80CCD_1B_DED_AMOUNT"]), "0.00") // 80CCD(1B)
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["CVIA_SEC80CCD_2_DED_AMOUNT"]), "0.00") // 80CCD(2)
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["CVIA_SEC80D_DED_AMOUNT"]), "0.00") // 80D
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["CVIA_SEC80E_DED_AMOUNT"]), "0.00") // 80E
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["CVIA_SEC80G_DED_AMOUNT"]), "0.00") // 80G
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["CVIA_SEC80TTA_DED_AMOUNT"]), "0.00") // 80TTA
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["CVIA_OTH_DED_TOTAL"]), "0.00") // other provisions of chapter VI-A
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["CVIA_DED_TOTAL"]), "0.00") // total deductions under chapter VI-A
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["TOTAL_INCOME"]), "0.00") // total taxable income
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["TAX_TOTAL_INCOME"]), "0.00") // tax on total income
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["REBATE_US_87A_AMOUNT"]), "0.00") // rebate u/s 87A
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["SCHG_TOTAL_INCOME"]), "0.00") // surcharge
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["ECESS_TOTAL_INCOME"]), "0.00") // health and education cess
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["US_89_LESS"]), "0.00") // relief u/s 89
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["TAX_PAYABLE"]), "0.00") // net tax payable
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["TOTAL_TAX_DEDUCTED_AMOUNT"]), "0.00") // tax deducted by the current employer
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["PREVIOUS_TAX_DEDUCTED_TOTAL"]), "0.00") // tax deducted by other employers
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["TOTAL_TDS_DEDUCTED"]), "0.00") // tax deducted for the whole year
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["SHORTFALL_TAX"]), "0.00") // shortfall (+) or excess (-)
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["TAX_DEDUCTED_HIGHER_RATE"]) == "1" ? "Y" : "N") // deducted at a higher rate for want of PAN
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["RENT_EXCEEDING_YN"])) // rent over one lakh
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["LANDLORD_PAN_COUNT"])) // count of landlords
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["LANDLORD_1_PAN"]))
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["LANDLORD_1_NAME"]))
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["LANDLORD_2_PAN"]))
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["LANDLORD_2_NAME"]))
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["LANDLORD_3_PAN"]))
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["LANDLORD_3_NAME"]))
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["LANDLORD_4_PAN"]))
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["LANDLORD_4_NAME"]))
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["INTEREST_PAID_TO_LENDER"])) // interest paid to a lender for house property
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["LENDER_PAN_COUNT"])) // count of lenders
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["LENDER_1_PAN"]))
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["LENDER_1_NAME"]))
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["LENDER_2_PAN"]))
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["LENDER_2_NAME"]))
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["LENDER_3_PAN"]))
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["LENDER_3_NAME"]))
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["LENDER_4_PAN"]))
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["LENDER_4_NAME"]))
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["SUPER_ANN_YN"])) // contributions paid by an approved superannuation fund
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["SUPER_ANN_NAME"])) // name of the fund
                        + TdsMan.T_WriteField(TdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(objIDataReaderSalaries["SUPER_ANN_FROM_DATE_TEXT"]))) // contributed from
                        + TdsMan.T_WriteField(TdsMan.J_ConvertToIntDDMMYYYY(Convert.ToString(objIDataReaderSalaries["SUPER_ANN_TO_DATE_TEXT"]))) // contributed to
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["SUPER_ANN_AMOUNT"]), "0.00") // contribution repaid
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["SUPER_ANN_RATE"]), "0.0000") // average rate of the preceding three years
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["SUPER_ANN_TAX"]), "0.00") // tax deducted on the repayment
                        + TdsMan.T_WriteField(Convert.ToString(objIDataReaderSalaries["SUPER_ANN_INCOME"]), "0.00") // gross total income with the repayment
        );
                    }
                    objIDataReaderSalaries.Close();
                }

                objStreamWriter.Flush();
                objStreamWriter.Close();

                return true;
            }
            catch (Exception exp)
            {
                cmnService.J_UserMessage(exp.Message);
                return false;
            }
        }

        #endregion
    }
}
