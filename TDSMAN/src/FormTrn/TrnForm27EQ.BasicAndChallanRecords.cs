/*
 * Loads either one deductor's basic details or one challan record from the database and writes the
 * values into the controls of the Form 27EQ transaction form. Each method builds a SQL text from
 * its id arguments in the shared strSQL member and runs it through
 * dmlService.J_ExecSqlReturnReader. It copies the first returned row into text boxes, combos and
 * form members such as strStateCode or lngChallanID, then closes and disposes the reader and
 * returns true. When no row comes back, the user sees "Data does not exist", the search or challan
 * id is reset to zero, and the two challan methods also reload dgcViewChallan from strQuery,
 * strCheckFields and strOrderBy. Any exception is shown as a message and becomes a false return,
 * so callers only need to test the bool.
 */
namespace TDSMAN.FormTrn
{
    #region <<< NameSpaces >>>
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using TDSMAN.Classes;
    using TDSMAN.FormGen;
    using DGControl;
    #endregion

    public partial class TrnForm27EQ : GenForm
    {
        #region <<< User-Defined Functions >>>
        /// <summary>
        /// BasicInfoId picks the source table: 0 reads the MST_COMPANY master row, and any other
        /// value reads TRN_COMPANY_INFO. Both tables must expose the same column names, because the
        /// select list differs only in the table prefix. Returns true only when a row was found and
        /// copied into the controls.
        /// </summary>
        private bool LoadBasicDetails(long Company, long BasicInfoId)
        {
            IDataReader drdBasicDetails = null;
            string strTable = "";
            try
            {
                // Example: Company 12 with BasicInfoId 0 gives FROM MST_COMPANY ... WHERE
                // MST_COMPANY.COMPANY_ID = 12. With BasicInfoId 5 the same list is prefixed with
                // TRN_COMPANY_INFO, and a BASIC_INFO_ID = 5 filter is added below.
                if (BasicInfoId == 0)
                    strTable = "MST_COMPANY";
                else
                    strTable = "TRN_COMPANY_INFO";
                // Category, address state and responsible-person state are inner joins, so a row
                // whose D_CATEGORY_ID, STATE_ID or P_STATE_ID has no match is dropped and ends as
                // "Data does not exist". The deductor state and ministry are left joins, so a
                // missing match yields nulls that Convert.ToString turns into empty strings. The
                // RP_STATE and D_STATE aliases let MST_STATE be joined three times.
                strSQL = @"SELECT  " + strTable + @".COMPANY_ID            AS COMPANY_ID, " +
                        strTable + @".COMPANY_NAME          AS COMPANY_NAME, " +
                        strTable + @".TAN_NO                AS TAN_NO, " +
                        strTable + @".PAN_NO                AS PAN_NO, " +
                        strTable + @".BRANCH_DIV            AS BRANCH_DIV, " +
                        strTable + @".D_CATEGORY_ID         AS D_CATEGORY_ID, " +
                        "MST_CATEGORY.CATEGORY_DESCRIPTION                 AS CATEGORY_DESCRIPTION, " +
                        "MST_CATEGORY.CATEGORY_CODE                        AS CATEGORY_CODE, " +
                        strTable + @".FILE_PREFIX           AS FILE_PREFIX, " +
                        strTable + @".ADDRESS1              AS ADDRESS1, " +
                        strTable + @".ADDRESS2              AS ADDRESS2, " +
                        strTable + @".ADDRESS3              AS ADDRESS3, " +
                        strTable + @".ADDRESS4              AS ADDRESS4, " +
                        strTable + @".ADDRESS5              AS ADDRESS5, " +
                        strTable + @".STATE_ID              AS STATE_ID, " +
                        "MST_STATE.STATE_CODE                              AS STATE_CODE, " +
                        "MST_STATE.STATE_NAME                              AS STATE_NAME, " +
                        strTable + @".PIN_CODE              AS PIN_CODE, " +
                        strTable + @".STD                   AS STD, " +
                        strTable + @".PHONE                 AS PHONE, " +
                        strTable + @".EMAIL                 AS EMAIL, " +
                        strTable + @".PERSON_NAME           AS PERSON_NAME, " +
                        strTable + @".DESIGNATION           AS DESIGNATION, " +
                        strTable + @".FATHER_NAME           AS FATHER_NAME, " +
                        strTable + @".P_ADDRESS1            AS P_ADDRESS1, " +
                        strTable + @".P_ADDRESS2            AS P_ADDRESS2, " +
                        strTable + @".P_ADDRESS3            AS P_ADDRESS3, " +
                        strTable + @".P_ADDRESS4            AS P_ADDRESS4, " +
                        strTable + @".P_ADDRESS5            AS P_ADDRESS5, " +
                        strTable + @".P_STATE_ID            AS P_STATE_ID, " +
                        "RP_STATE.STATE_CODE                               AS RP_STATE_CODE, " +
                        "RP_STATE.STATE_NAME                               AS RP_STATE_NAME, " +
                        strTable + @".P_PIN_CODE            AS P_PIN_CODE, " +
                        strTable + @".P_PHONE               AS P_PHONE, " +
                        strTable + @".P_STD                 AS P_STD, " +
                        strTable + @".P_EMAIL               AS P_EMAIL, " +
                        strTable + @".P_MOBILE              AS P_MOBILE, " +
                        strTable + @".PAO_CODE              AS PAO_CODE, " +
                        strTable + @".PAO_REG_NO            AS PAO_REG_NO, " +
                        strTable + @".DDO_CODE              AS DDO_CODE, " +
                        strTable + @".DDO_REG_NO            AS DDO_REG_NO, " +
                        strTable + @".D_STATE_ID            AS D_STATE_ID, " +
                        "D_STATE.STATE_CODE                                AS D_STATE_CODE, " +
                        "D_STATE.STATE_NAME                                AS D_STATE_NAME, " +
                        strTable + @".MINISTRY_ID           AS MINISTRY_ID, " +
                        "MST_MINISTRY.MINISTRY_CODE                        AS MINISTRY_CODE, " +
                        "MST_MINISTRY.MINISTRY_NAME                        AS MINISTRY_NAME, " +
                        strTable + @".MINISTRY_OTHER        AS MINISTRY_OTHER " +
                    @"FROM    (((((" + strTable + @" " +
                        "INNER JOIN MST_CATEGORY              ON " + strTable + @".D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID) " +
                    "INNER JOIN MST_STATE              ON " + strTable + @".STATE_ID      = MST_STATE.STATE_ID) " +
                    "INNER JOIN MST_STATE AS RP_STATE  ON " + strTable + @".P_STATE_ID    = RP_STATE.STATE_ID) " +
                    "LEFT JOIN  MST_STATE AS D_STATE   ON " + strTable + @".D_STATE_ID    = D_STATE.STATE_ID) " +
                    "LEFT JOIN  MST_MINISTRY           ON " + strTable + @".MINISTRY_ID   = MST_MINISTRY.MINISTRY_ID) " +
                    "WHERE   " + strTable + @".COMPANY_ID       = " + Company + " ";

                // A negative BasicInfoId still reads TRN_COMPANY_INFO, because only 0 selects the
                // master table, but it adds no BASIC_INFO_ID filter. Any of that company's rows
                // can then be the one read.
                if (BasicInfoId > 0)
                {
                    strSQL = strSQL + " AND " + strTable + @".BASIC_INFO_ID = " + BasicInfoId + " ";
                }

                // A null reader returns false with no message and leaves lngSearchId and all
                // controls untouched.
                drdBasicDetails = dmlService.J_ExecSqlReturnReader(strSQL);
                if (drdBasicDetails == null)
                {
                    return false;
                }
                // The body returns after its first pass, so only the first row is applied and any
                // further rows are ignored.
                while (drdBasicDetails.Read())
                {
                    // Company name, TAN, PAN and deductor type are written into two sets of
                    // controls, for example txtTAN and txtTANNo, so both show the same values.
                    // PERSON_NAME fills both txtResponsiblePersonName and txtRPName.
                    lblDedEmpColName.Text = Convert.ToString(drdBasicDetails["COMPANY_NAME"]);
                    txtDedEmpColName.Text = Convert.ToString(drdBasicDetails["COMPANY_NAME"]);
                    txtResponsiblePersonName.Text = Convert.ToString(drdBasicDetails["PERSON_NAME"]);
                    txtTAN.Text = Convert.ToString(drdBasicDetails["TAN_NO"]);
                    txtPAN.Text = Convert.ToString(drdBasicDetails["PAN_NO"]);
                    // Code and description are joined with " - ". Code "X" and description "Y"
                    // give "X - Y", and a null description gives "X - ".
                    txtType.Text = Convert.ToString(drdBasicDetails["CATEGORY_CODE"]) + " - " + Convert.ToString(drdBasicDetails["CATEGORY_DESCRIPTION"]);
                    // The category, ministry and deductor-state keys are stored as text next to
                    // the display names. For a missing ministry or deductor state they become
                    // empty strings.
                    txtDeductorTypeID.Text=Convert.ToString(drdBasicDetails["D_CATEGORY_ID"]);
                    txtMinistryId.Text = Convert.ToString(drdBasicDetails["MINISTRY_ID"]);
                    txtDeductorTypeStateID.Text=Convert.ToString(drdBasicDetails["D_STATE_ID"]);
                    txtTANNo.Text = Convert.ToString(drdBasicDetails["TAN_NO"]);
                    txtPANNo.Text = Convert.ToString(drdBasicDetails["PAN_NO"]);
                    txtDeductorType.Text = Convert.ToString(drdBasicDetails["CATEGORY_CODE"]) + " - " + Convert.ToString(drdBasicDetails["CATEGORY_DESCRIPTION"]);
                    txtBranch.Text = Convert.ToString(drdBasicDetails["BRANCH_DIV"]);
                    txtCompanyPrefix.Text = Convert.ToString(drdBasicDetails["FILE_PREFIX"]);
                    txtAddress1.Text = Convert.ToString(drdBasicDetails["ADDRESS1"]);
                    txtAddress2.Text = Convert.ToString(drdBasicDetails["ADDRESS2"]);
                    txtAddress3.Text = Convert.ToString(drdBasicDetails["ADDRESS3"]);
                    txtAddress4.Text = Convert.ToString(drdBasicDetails["ADDRESS4"]);
                    txtAddress5.Text = Convert.ToString(drdBasicDetails["ADDRESS5"]);
                    // State names go into the combos through their Text property, while the
                    // matching state codes are kept in strStateCode, strRPStateCode and
                    // strDStateCode.
                    cmbState.Text = Convert.ToString(drdBasicDetails["STATE_NAME"]);
                    strStateCode = Convert.ToString(drdBasicDetails["STATE_CODE"]);
                    txtPIN.Text = Convert.ToString(drdBasicDetails["PIN_CODE"]);
                    txtSTD.Text = Convert.ToString(drdBasicDetails["STD"]);
                    txtPhone.Text = Convert.ToString(drdBasicDetails["PHONE"]);
                    txtEmail.Text = Convert.ToString(drdBasicDetails["EMAIL"]);
                    txtRPName.Text = Convert.ToString(drdBasicDetails["PERSON_NAME"]);
                    txtRPDesignation.Text = Convert.ToString(drdBasicDetails["DESIGNATION"]);
                    txtRPFatherName.Text = Convert.ToString(drdBasicDetails["FATHER_NAME"]);
                    txtRPAddress1.Text = Convert.ToString(drdBasicDetails["P_ADDRESS1"]);
                    txtRPAddress2.Text = Convert.ToString(drdBasicDetails["P_ADDRESS2"]);
                    txtRPAddress3.Text = Convert.ToString(drdBasicDetails["P_ADDRESS3"]);
                    txtRPAddress4.Text = Convert.ToString(drdBasicDetails["P_ADDRESS4"]);
                    txtRPAddress5.Text = Convert.ToString(drdBasicDetails["P_ADDRESS5"]);
                    cmbRPState.Text = Convert.ToString(drdBasicDetails["RP_STATE_NAME"]);
                    strRPStateCode = Convert.ToString(drdBasicDetails["RP_STATE_CODE"]);
                    txtRPPIN.Text = Convert.ToString(drdBasicDetails["P_PIN_CODE"]);
                    txtRPSTD.Text = Convert.ToString(drdBasicDetails["P_STD"]);
                    txtRPPhone.Text = Convert.ToString(drdBasicDetails["P_PHONE"]);
                    txtRPMobileNo.Text = Convert.ToString(drdBasicDetails["P_MOBILE"]);
                    txtRPEmail.Text = Convert.ToString(drdBasicDetails["P_EMAIL"]);
                    txtPAOCode.Text = Convert.ToString(drdBasicDetails["PAO_CODE"]);
                    txtPAORegNo.Text = Convert.ToString(drdBasicDetails["PAO_REG_NO"]);
                    txtDDOCode.Text = Convert.ToString(drdBasicDetails["DDO_CODE"]);
                    txtDDORegNo.Text = Convert.ToString(drdBasicDetails["DDO_REG_NO"]);
                    cmbGovtDedState.Text = Convert.ToString(drdBasicDetails["D_STATE_NAME"]);
                    strDStateCode = Convert.ToString(drdBasicDetails["D_STATE_CODE"]);
                    strMinistryCode = Convert.ToString(drdBasicDetails["MINISTRY_CODE"]);
                    cmbMinistry.Text = Convert.ToString(drdBasicDetails["MINISTRY_NAME"]);
                    txtOtherMinistry.Text = Convert.ToString(drdBasicDetails["MINISTRY_OTHER"]);
                    // The flag is set only on a successful load; the not-found and error paths
                    // leave it as it was.
                    blnChkChanged = true;
                    // The reader is closed here because the return skips the close below the loop.
                    drdBasicDetails.Close();
                    drdBasicDetails.Dispose();
                    return true;
                }
                drdBasicDetails.Close();
                drdBasicDetails.Dispose();
                // On not found, lngSearchId is reset to 0, but the controls keep whatever they
                // showed before this call.
                cmnService.J_UserMessage("Data does not exist");
                lngSearchId = 0;
                return false;
            }
            catch (Exception exc)
            {
                // The reader is still null if the exception came before or during the query call,
                // and the check keeps the catch block from throwing again. Only the exception's
                // message text reaches the user.
                if (drdBasicDetails != null)
                {
                    drdBasicDetails.Close();
                    drdBasicDetails.Dispose();
                }
                cmnService.J_UserMessage(exc.Message);
                return false;
            }
        }
        /// <summary>
        /// Loads one TRN_CHALLAN row by CHALLAN_ID into the challan entry controls, records it in
        /// lngChallanID and moves focus to cmbSection. The comma join with the SECTION_ID condition
        /// acts as an inner join, so a challan whose section is missing from MST_SECTION is treated
        /// as not found.
        /// </summary>
        private bool ShowChallanRecord(long Id)
        {
            IDataReader drdOutput = null;
            try
            {
                // DEPOSIT_DATE is formatted in the query through cmnService.J_SQLDBFormat with
                // DateFormatDDMMYYYY, and the result is assigned as text to the masked date box.
                strSQL = @"SELECT TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,
							TRN_CHALLAN.SL_NO               AS SL_NO,
							TRN_CHALLAN.SECTION_ID          AS SECTION_ID,
							MST_SECTION.SECTION_NO          AS SECTION_NO,
							MST_SECTION.SECTION_DESCRIPTION AS SECTION_DESCRIPTION,
							" + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @" AS DEPOSIT_DATE,
							TRN_CHALLAN.BSR_CODE            AS BSR_CODE,
							TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,
							TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,
							TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO,
							TRN_CHALLAN.TDS                 AS TDS,
							TRN_CHALLAN.SURCHARGE           AS SURCHARGE,
							TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS,
							TRN_CHALLAN.INTEREST            AS INTEREST,
							TRN_CHALLAN.OTHERS              AS OTHERS,
							TRN_CHALLAN.TOT_TAX             AS TOT_TAX,
							TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED,
							TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED,
							TRN_CHALLAN.REMARKS             AS REMARKS,
							TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY
					   FROM   TRN_CHALLAN,
							MST_SECTION
					   WHERE  TRN_CHALLAN.SECTION_ID = MST_SECTION.SECTION_ID
					   AND    TRN_CHALLAN.CHALLAN_ID = " + Id + " ";
                drdOutput = dmlService.J_ExecSqlReturnReader(strSQL);
                if (drdOutput == null)
                {
                    return false;
                }
                while (drdOutput.Read())
                {

                    lngChallanID = Id;
                    txtChallanSrlNo.Text = Convert.ToString(drdOutput["SL_NO"]);
                    // blnSectionDisplay is false only while cmbSection.Text is written from the
                    // record and true again once the description label is set. Code that reads the
                    // flag during that assignment can therefore tell the change came from loading.
                    blnSectionDisplay = false;
                    cmbSection.Text = Convert.ToString(drdOutput["SECTION_NO"]);
                    lblSectionDisplay.Visible = true;
                    lblSectionDisplay.Text = Convert.ToString(drdOutput["SECTION_DESCRIPTION"]);
                    blnSectionDisplay = true;
                    mskDateOfPayment.Text = Convert.ToString(drdOutput["DEPOSIT_DATE"]);
                    txtBSRCode.Text = Convert.ToString(drdOutput["BSR_CODE"]);
                    txtChallanNo.Text = Convert.ToString(drdOutput["CHALLAN_NO"]);
                    txtTransferVoucherNo.Text = Convert.ToString(drdOutput["TRANSFER_VOUCHER_NO"]);
                    txtChequeNo.Text = Convert.ToString(drdOutput["CHEQUE_NO"]);
                    txtTDS.Text = String.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(drdOutput["TDS"]) == "" ? "0" : Convert.ToString(drdOutput["TDS"])));
                    txtSurcharge.Text = String.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(drdOutput["SURCHARGE"]) == "" ? "0" : Convert.ToString(drdOutput["SURCHARGE"])));
                    txtEducationCess.Text = String.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(drdOutput["EDUCATION_CESS"]) == "" ? "0" : Convert.ToString(drdOutput["EDUCATION_CESS"])));
                    txtInterests.Text = String.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(drdOutput["INTEREST"]) == "" ? "0" : Convert.ToString(drdOutput["INTEREST"])));
                    txtOthers.Text = String.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(drdOutput["OTHERS"]) == "" ? "0" : Convert.ToString(drdOutput["OTHERS"])));
                    txtTotalTax.Text = String.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(drdOutput["TOT_TAX"]) == "" ? "0" : Convert.ToString(drdOutput["TOT_TAX"])));
                    txtInterestAllocated.Text = String.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(drdOutput["INTEREST_ALLOCATED"]) == "" ? "0" : Convert.ToString(drdOutput["INTEREST_ALLOCATED"])));
                    txtOthersAllocated.Text = String.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(drdOutput["OTHERS_ALLOCATED"]) == "" ? "0" : Convert.ToString(drdOutput["OTHERS_ALLOCATED"])));
                    txtRemarks.Text = Convert.ToString(drdOutput["REMARKS"]);
                    // BOOK_ENTRY "1" checks the box and "0" clears it. Any other value, including
                    // null, leaves the box as it was.
                    if (Convert.ToString(drdOutput["BOOK_ENTRY"]) == "1")
                        chkBookEntry.Checked = true;
                    else if (Convert.ToString(drdOutput["BOOK_ENTRY"]) == "0")
                        chkBookEntry.Checked = false;
                    drdOutput.Close();
                    drdOutput.Dispose();
                    // Focus moves only after the reader is closed, so events raised by the focus
                    // change never meet an open reader.
                    cmbSection.Select();
                    return true;
                }
                drdOutput.Close();
                drdOutput.Dispose();
                cmnService.J_UserMessage("Data does not exist");
                // On not found, the challan id is cleared and the grid is reloaded from the base
                // query. With strCheckFields empty the text is strQuery + "order by " +
                // strOrderBy. Because the parts are joined with no spaces added, strQuery and
                // strCheckFields must end in whitespace.
                lngChallanID = 0;
                if (strCheckFields == "")
                    strSQL = strQuery + "order by " + strOrderBy;
                else
                    strSQL = strQuery + strCheckFields + "order by " + strOrderBy;
                // The previous DataSet is cleared before being replaced by the one
                // J_ShowDataInGrid returns; strMatrix is passed through unchanged.
                if (dsetChallanGridClone != null)
                    dsetChallanGridClone.Clear();
                dsetChallanGridClone = dmlService.J_ShowDataInGrid(ref dgcViewChallan, strSQL, strMatrix);
                return false;
            }
            catch (Exception exc)
            {
                if (drdOutput != null)
                {
                    drdOutput.Close();
                    drdOutput.Dispose();
                }
                cmnService.J_UserMessage(exc.Message);
                return false;
            }
        }
        /// <summary>
        /// Reads the same TRN_CHALLAN row as ShowChallanRecord, but fills the view-challan-details
        /// controls, shows the tax net of allocations and moves focus to txtDeducteeName. Missing
        /// rows and errors are handled the same way as in ShowChallanRecord.
        /// </summary>
        private bool ShowChallanDetailsRecord(long Id)
        {
            IDataReader drdOutput = null;
            try
            {
                // Each row pairs a BOOK_ENTRY condition with the column that goes with it.
                // J_SQLDBFormat with Case_End turns the array into the expression aliased
                // CHALLAN_NO, and the caption set below switches on the same 1 and 0 values.
                string[,] strFields = {{"TRN_CHALLAN.BOOK_ENTRY = 1 ","F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"},
										  {"TRN_CHALLAN.BOOK_ENTRY = 0 ","F", "TRN_CHALLAN.CHALLAN_NO"		 , "F"}};
                // TOT_TAX here is net: TOT_TAX minus INTEREST_ALLOCATED minus OTHERS_ALLOCATED, so
                // 10000 - 200 - 50 gives 9750 and shows as "9750.00". If any of the three is NULL,
                // the SQL result is NULL and displays "0.00". CTRL_TOT_TAX is returned separately
                // for the deposited-total box.
                strSQL = @"SELECT TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID,
							TRN_CHALLAN.SL_NO               AS SL_NO,
							TRN_CHALLAN.SECTION_ID          AS SECTION_ID,
							MST_SECTION.SECTION_NO          AS SECTION_NO,
							" + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @" AS DEPOSIT_DATE,
							TRN_CHALLAN.BSR_CODE            AS BSR_CODE,
							" + cmnService.J_SQLDBFormat(strFields, J_SQLColFormat.Case_End) + @" AS CHALLAN_NO,
							TRN_CHALLAN.CHEQUE_NO           AS CHEQUE_NO,
							TRN_CHALLAN.TDS                 AS TDS,
							TRN_CHALLAN.SURCHARGE           AS SURCHARGE,
							TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS,
							TRN_CHALLAN.INTEREST            AS INTEREST,
							TRN_CHALLAN.OTHERS              AS OTHERS,
							TRN_CHALLAN.TOT_TAX -
							TRN_CHALLAN.INTEREST_ALLOCATED -
							TRN_CHALLAN.OTHERS_ALLOCATED    AS TOT_TAX,
							TRN_CHALLAN.CTRL_TOT_TAX        AS CTRL_TOT_TAX,
							TRN_CHALLAN.INTEREST_ALLOCATED  AS INTEREST_ALLOCATED,
							TRN_CHALLAN.OTHERS_ALLOCATED    AS OTHERS_ALLOCATED,
							TRN_CHALLAN.REMARKS             AS REMARKS,
							TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY
					   FROM   TRN_CHALLAN,
							MST_SECTION
					   WHERE  TRN_CHALLAN.SECTION_ID = MST_SECTION.SECTION_ID
					   AND    TRN_CHALLAN.CHALLAN_ID = " + Id + " ";
                drdOutput = dmlService.J_ExecSqlReturnReader(strSQL);
                if (drdOutput == null)
                {
                    return false;
                }
                while (drdOutput.Read())
                {

                    // lngChallanID is shared with ShowChallanRecord, so whichever method ran last
                    // sets the current challan.
                    lngChallanID = Id;
                    txtViewChallanDetailsSrlNo.Text = Convert.ToString(drdOutput["SL_NO"]);
                    txtViewChallanDetailsSection.Text = Convert.ToString(drdOutput["SECTION_NO"]);
                    mskViewChallanDetailsDate.Text = Convert.ToString(drdOutput["DEPOSIT_DATE"]);
                    txtViewChallanDetailsChallanNo.Text = Convert.ToString(drdOutput["CHALLAN_NO"]);
                    // Book-entry challans are captioned as a transfer voucher and others as a
                    // challan number; any other BOOK_ENTRY value keeps the previous caption.
                    if (Convert.ToString(drdOutput["BOOK_ENTRY"]) == "1")
                        lblViewChallanDetailsChallanNo.Text = "Trf Vchr(DDO Sl.)";
                    else if (Convert.ToString(drdOutput["BOOK_ENTRY"]) == "0")
                        lblViewChallanDetailsChallanNo.Text = "Challan No.";
                    // Same null-to-zero and two-decimal formatting as the challan amounts, applied
                    // to the net tax and to CTRL_TOT_TAX.
                    txtViewChallanDetailsTotalTax.Text = String.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(drdOutput["TOT_TAX"]) == "" ? "0" : Convert.ToString(drdOutput["TOT_TAX"])));
                    txtViewDeducteeTotalTaxDeposited.Text = String.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(drdOutput["CTRL_TOT_TAX"]) == "" ? "0" : Convert.ToString(drdOutput["CTRL_TOT_TAX"])));
                    if (Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) < 6)
                    {
                    }

                    // The reader is closed here because the return skips the close below the loop.
                    drdOutput.Close();
                    drdOutput.Dispose();
                    txtDeducteeName.Select();
                    return true;
                }
                drdOutput.Close();
                drdOutput.Dispose();
                cmnService.J_UserMessage("Data does not exist");
                lngChallanID = 0;
                // The not-found path rebuilds the same query text as ShowChallanRecord and loads
                // it into dgcViewChallan, keeping the result in dsetChallanDetailsGridClone.
                if (strCheckFields == "")
                    strSQL = strQuery + "order by " + strOrderBy;
                else
                    strSQL = strQuery + strCheckFields + "order by " + strOrderBy;
                if (dsetChallanDetailsGridClone != null)
                    dsetChallanDetailsGridClone.Clear();
                dsetChallanDetailsGridClone = dmlService.J_ShowDataInGrid(ref dgcViewChallan, strSQL, strMatrix);
                return false;
            }
            catch (Exception exc)
            {
                // Same cleanup as the other methods: close the reader if it was opened, show the
                // message and return false.
                if (drdOutput != null)
                {
                    drdOutput.Close();
                    drdOutput.Dispose();
                }
                cmnService.J_UserMessage(exc.Message);
                return false;
            }
        }
        #endregion
    }
}
