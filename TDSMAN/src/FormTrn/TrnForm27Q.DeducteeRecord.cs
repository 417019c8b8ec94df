/*
 * Loads one deductee detail row of Form 27Q by its id, joining TRN_DEDUCTEE_DETAILS with
 * MST_DEDUCTEE, and copies it into the deductee entry controls. Each amount is written twice: once
 * to the editable box and once to a matching txtOld box that keeps the loaded value. The help
 * flags blnShowHelp and blnShowPANHelp are turned off while the controls are filled and turned
 * back on afterwards. If no row matches, the user is told, lngDeducteeDetailID is reset to 0 and
 * the deductee grid is reloaded. ShowDeducteeRecord returns true only when a row was shown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DGControl;
using DGVControl;
using TDSMAN.Classes;

namespace TDSMAN.FormTrn
{
    public partial class TrnForm27Q : TDSMAN.FormGen.GenForm
    {
        //PRIVATE METHODS CALLED FROM UI BELOW METHODS ARE SHOW RELATED
         private bool ShowDeducteeRecord(long Id)
        {
            // Declared outside the try so the catch block can still close the reader if a later
            // step throws.
            IDataReader drdBasicInfo = null;
            try
            {
                // Each row pairs a SQL condition with the text to show for it. The rows are handed
                // to cmnService.J_SQLDBFormat with Case_End, so the query returns "Yes", "No" or
                // "" rather than the stored flag.
                String[,] strGrossingUp = { { "TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR = 'Y' ","F","Yes","T"},
                            {"TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR = 'N'","F","No","T"},
                            {"TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR = ''","F","","T"}};
                // Same layout as strGrossingUp, so DEDUCTEE_CODE comes back as "01-Company" or
                // "02-NonCompany", the text the combo box uses.
                String[,] strDedCode = { { "MST_DEDUCTEE.DEDUCTEE_CODE ='01'","F","01-Company","T"},
                    {"MST_DEDUCTEE.DEDUCTEE_CODE = '02'","F","02-NonCompany","T"}};

                // Id is a long, so concatenating it can only add digits to the WHERE clause. Both
                // dates are formatted as DDMMYYYY in SQL so they can go straight into the masked
                // text boxes.
                strSQL = "SELECT TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID   AS DEDUCTEE_DETAIL_ID, " +
                "TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO, " +
                "MST_DEDUCTEE.DEDUCTEE_ID                  AS DEDUCTEE_ID, " +
                "MST_DEDUCTEE.DEDUCTEE_NAME                AS DEDUCTEE_NAME, " +
                "MST_DEDUCTEE.DEDUCTEE_PAN                 AS DEDUCTEE_PAN, " +
                cmnService.J_SQLDBFormat(strDedCode, J_SQLColFormat.Case_End) + " AS DEDUCTEE_CODE, " +
                cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS PAYMENT_DATE, " +
                cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DEDUCTED_DATE, " +
                "TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT, " +
                "TRN_DEDUCTEE_DETAILS.RATE                 AS RATE, " +
                "TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT, " +
                "TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT, " +
                "TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT, " +
                "TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT, " +
                "TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT, " +
                "TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG, " +
                 cmnService.J_SQLDBFormat(strGrossingUp, J_SQLColFormat.Case_End) + " AS GROSSING_UP_INDICATOR, " +
                "TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY      AS CASH_BOOK_ENTRY " +
                "FROM   TRN_DEDUCTEE_DETAILS, " +
                "       MST_DEDUCTEE " +
                "WHERE  TRN_DEDUCTEE_DETAILS.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID " +
                "AND    TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID = " + Id + " ";

                drdBasicInfo = dmlService.J_ExecSqlReturnReader(strSQL);
                // A null reader returns false without any message here, unlike the no-row case
                // further down.
                if (drdBasicInfo == null)
                {
                    return false;
                }
                else
                {
                    // The body returns on the first row, so at most one row is read and this loop
                    // acts as an if.
                    while (drdBasicInfo.Read())
                    {
                        // The id is stored before the controls are filled, so it is already set
                        // when any handler fired by the text changes runs.
                        lngDeducteeDetailID = Id;
                        // Help is switched off so that setting the name and PAN text does not open
                        // the lookup help.
                        blnShowHelp = false;
                        blnShowPANHelp = false;
                        txtDeducteeSrlNo.Text = Convert.ToString(drdBasicInfo["SL_NO"]);
                        txtDeducteeName.Text = Convert.ToString(drdBasicInfo["DEDUCTEE_NAME"]);
                        // Moves the caret to the start so the beginning of a long name stays
                        // visible.
                        txtDeducteeName.SelectionStart = 0;
                        txtOldDeducteeName.Text = Convert.ToString(drdBasicInfo["DEDUCTEE_NAME"]);
                        txtDeducteePAN.Text = Convert.ToString(drdBasicInfo["DEDUCTEE_PAN"]);
                        cmbDeducteeCode.Text = Convert.ToString(drdBasicInfo["DEDUCTEE_CODE"]);
                        mskDeducteeDate.Text = Convert.ToString(drdBasicInfo["PAYMENT_DATE"]);
                        // A database null becomes "" through Convert.ToString and then "0", so it
                        // shows as 0.00. For example, 1500 becomes "1500.00". The string is parsed
                        // with the current culture.
                        txtDeducteeAmountOfPayment.Text = String.Format("{0:0.00}",Convert.ToDouble(Convert.ToString(drdBasicInfo["PAYMENT_AMOUNT"])=="" ? "0":Convert.ToString(drdBasicInfo["PAYMENT_AMOUNT"])));
                        // The rate keeps four decimals, so 10 shows as "10.0000".
                        txtDeducteeRate.Text = String.Format("{0:0.0000}",Convert.ToDouble(Convert.ToString(drdBasicInfo["RATE"]) == "" ? "0" : Convert.ToString(drdBasicInfo["RATE"])));
                        txtDeducteeIncometax.Text = String.Format("{0:0.00}",Convert.ToDouble(Convert.ToString(drdBasicInfo["TAX_AMOUNT"]) == "" ? "0" : Convert.ToString(drdBasicInfo["TAX_AMOUNT"])));
                        txtOldDeducteeIncometax.Text = String.Format("{0:0.00}",Convert.ToDouble(Convert.ToString(drdBasicInfo["TAX_AMOUNT"]) == "" ? "0" : Convert.ToString(drdBasicInfo["TAX_AMOUNT"])));
                        txtDeducteeSurcharge.Text = String.Format("{0:0.00}",Convert.ToDouble(Convert.ToString(drdBasicInfo["SURCHARGE_AMOUNT"]) == "" ? "0" : Convert.ToString(drdBasicInfo["SURCHARGE_AMOUNT"])));
                        txtOldDeducteeSurcharge.Text = String.Format("{0:0.00}",Convert.ToDouble(Convert.ToString(drdBasicInfo["SURCHARGE_AMOUNT"]) == "" ? "0" : Convert.ToString(drdBasicInfo["SURCHARGE_AMOUNT"])));
                        txtDeducteeCess.Text = String.Format("{0:0.00}",Convert.ToDouble(Convert.ToString(drdBasicInfo["CESS_AMOUNT"]) == "" ? "0" : Convert.ToString(drdBasicInfo["CESS_AMOUNT"])));
                        txtOldDeducteeCess.Text = String.Format("{0:0.00}",Convert.ToDouble(Convert.ToString(drdBasicInfo["CESS_AMOUNT"]) == "" ? "0" : Convert.ToString(drdBasicInfo["CESS_AMOUNT"])));
                        txtDeducteeTotal.Text = String.Format("{0:0.00}",Convert.ToDouble(Convert.ToString(drdBasicInfo["TOTAL_AMOUNT"]) == "" ? "0" : Convert.ToString(drdBasicInfo["TOTAL_AMOUNT"])));
                        txtOldDeducteeTotal.Text = String.Format("{0:0.00}",Convert.ToDouble(Convert.ToString(drdBasicInfo["TOTAL_AMOUNT"]) == "" ? "0" : Convert.ToString(drdBasicInfo["TOTAL_AMOUNT"])));
                        txtDeducteeTaxDeposited.Text = String.Format("{0:0.00}",Convert.ToDouble(Convert.ToString(drdBasicInfo["TAX_DEPOSITED_AMOUNT"]) == "" ? "0" : Convert.ToString(drdBasicInfo["TAX_DEPOSITED_AMOUNT"])));
                        txtOldDeducteeTaxDeposited.Text = String.Format("{0:0.00}",Convert.ToDouble(Convert.ToString(drdBasicInfo["TAX_DEPOSITED_AMOUNT"]) == "" ? "0" : Convert.ToString(drdBasicInfo["TAX_DEPOSITED_AMOUNT"])));

                        //NON DEDUCTION FLAG RADIO BUTTON
                        if (Convert.ToString(drdBasicInfo["NON_DEDUCTION_FLAG"]) == "")
                            rbnNormal.Checked = true;
                        else
                            if (Convert.ToString(drdBasicInfo["NON_DEDUCTION_FLAG"]) == "A")
                                rbnLowerNoDeduction.Checked = true;
                        // Flag "" selects Normal, "A" Lower/No deduction, "B" No deduction and "C"
                        // Higher rate. Any other value leaves all the radio buttons as they were.
                        if (Convert.ToString(drdBasicInfo["NON_DEDUCTION_FLAG"]) == "B")
                            rbnNoDeduction.Checked = true;
                        if (Convert.ToString(drdBasicInfo["NON_DEDUCTION_FLAG"]) == "C")
                            rbnHigherRate.Checked = true;
                        // Holds the display text produced by the CASE built from strGrossingUp.
                        cmbGrossingUpIndicator.Text = Convert.ToString(drdBasicInfo["GROSSING_UP_INDICATOR"]);
                        // Only the stored value "1" ticks the box; anything else, including null,
                        // clears it.
                        if (Convert.ToString(drdBasicInfo["CASH_BOOK_ENTRY"]) == "1")
                            chkCashBookEntry.Checked = true;
                        else
                            chkCashBookEntry.Checked = false;
                        mskDeductedDate.Text = Convert.ToString(drdBasicInfo["DEDUCTED_DATE"]);
                        // Help is turned back on only after every control has been filled.
                        blnShowHelp = true;
                        blnShowPANHelp = true;
                        // The reader is closed before returning so the connection behind it is
                        // released.
                        drdBasicInfo.Close();
                        drdBasicInfo.Dispose();
                        txtDeducteeName.Select();
                        return true;
                    }
                    // Reached only when the query returned no row.
                    drdBasicInfo.Close();
                    drdBasicInfo.Dispose();
                    cmnService.J_UserMessage("Data does not exist");
                    lngDeducteeDetailID = 0;
                    // When strCheckFields is not empty it is placed between strQuery and the ORDER
                    // BY, so it must carry its own complete conditions.
                    if (strCheckFields == "")
                        strSQL = strQuery + "order by " + strOrderBy;
                    else
                        strSQL = strQuery + strCheckFields + "order by " + strOrderBy;
                    // The old dataset is emptied before it is replaced by the reloaded one.
                    if (dsetChallanGridClone != null)
                        dsetChallanGridClone.Clear();
                    // Refills dgcViewDeductee using strMatrix and keeps the returned dataset as
                    // the new dsetChallanGridClone.
                    dsetChallanGridClone = dmlService.J_ShowDataInGrid(ref dgcViewDeductee, strSQL, strMatrix);
                    return false;
                }
            }
            catch (Exception e)
            {
                // The reader is null if the failure came before or during J_ExecSqlReturnReader,
                // so it is only closed when it exists.
                if (drdBasicInfo != null)
                {
                    drdBasicInfo.Close();
                    drdBasicInfo.Dispose();
                }
                // Any error is shown to the user as its message text, and the method reports
                // failure by returning false.
                cmnService.J_UserMessage(e.Message);
                return false;
            }
        }

        private bool ShowRecordGenerateTDS(long BasicInfoId)
        {
            try
            {
                return true;
            }
            catch (Exception e)
            {
                cmnService.J_UserMessage(e.Message);
                return false;
            }
        }
    }
}
