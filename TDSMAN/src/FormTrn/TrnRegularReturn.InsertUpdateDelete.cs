/*
 * Saves the challan or deductee-detail record shown on the return form, choosing one of six paths
 * from the text of lblMode (add, edit or delete) and lblSearchMode (challan or deductee). Every
 * write is built as SQL text and run on dmlService.J_pCommand inside one transaction: a failed
 * statement rolls back and returns, and success commits, clears the controls and reloads the grid
 * positioned on the affected row. Deductee writes keep the parent challan's CTRL_ columns in step
 * by adding new minus old amounts, or by subtracting stored amounts on delete, except for orphan
 * rows that have no challan. Form fields such as lngBasicInfoID, lngChallanID, lngDeducteeID and
 * lngDeducteeDetailID are read here and also reassigned, so later actions on the form see the IDs
 * left by the last save. A return imported from a CONSO file is refused before any mode runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TDSMAN.Classes;
using TDSMAN.FormGen;
using TDSMAN.FormRpt;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PDFSignDll;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using DGControl;
using System.Management;

namespace TDSMAN.FormTrn
{
    public partial class TrnRegularReturn : GenForm
    {
        /// <summary>
        /// Handles the Save, Update and Delete actions and returns nothing; its effects are the
        /// database writes plus the form state it resets. The path is picked only from lblMode and
        /// lblSearchMode, so those labels and the selected ID fields must already describe the
        /// target record when it is called. After a successful edit or delete it puts lblMode back
        /// to "Add Mode", so the next save starts a new record.
        /// </summary>
        private void Insert_Update_Delete_Data()
        {
            try
            {
                // These locals hold the value that is written when a field does not apply: an
                // empty string, a zero ID or a zero amount. That way a 24Q or 26Q row still
                // supplies every column of the deductee INSERT and UPDATE.
                string strNonDeducFlag = "";
                string strDeductedDate = "";
                double dblCtrlTotal = 0;

                // Each ID stays 0 unless its combo has something past index 0 selected. Index 0 of
                // every combo is treated as "no selection".
                int lngSectionID = 0;
                int lngCashBookEntryID = 0;
                int lngMinorHeadID = 0;
                string strGrossingUpIndicator = "";
                int lngRemittanceID = 0;
                int lngTDSType = 0;
                int lngCountryID = 0;

                // strChallanDate starts as the bare SQL keyword NULL rather than an empty string,
                // because it is spliced into the statement without quotes. Only the 27EQ case with
                // an F or G remark replaces it with a delimited date, so every other form stores
                // NULL in TDS_CLAUSE_PAYMENT_DATE.
                string strChallanID = "";
                string strChallanNo = "";
                string strChallanDate = "NULL";

                // Edit Mode copies the 27Q contact boxes into these locals. The branch that
                // creates a new master party can then blank what gets stored without touching the
                // text boxes themselves.
                string strF27QEmail = "";
                string strF27QContactNo = "";
                string strF27QDeducteeAddress = "";
                string strF27QTaxIdentificationNumber = "";
                double dblAmount = 0;

                // Amounts for the 194N family of sections. They are matched on exact section text,
                // so for any one row at most one group can be non-zero, and the rest are written
                // as 0.
                double dblAmount194NC = 0;
                double dblAmount194NFGreater1Cr = 0;
                double dblAmount194NFUpto1Cr = 0;
                double dblAmountNFTUpto3Cr = 0;
                double dblAmountNFTExcess3Cr = 0;
                // Holds SECTION_115BAC_FLAG: 0 means nothing chosen, 1 is Yes and 2 is No. It is
                // only set for 27Q and 27EQ.
                int lngOptingOutIndicator = 0;

                // Guard against changing an imported return. The query returns the import date
                // only when one is recorded. Convert.ToString turns a missing row into an empty
                // string, so any non-empty result blocks all three modes. The same query runs a
                // second time to put the date into the message.
                if (lngBasicInfoID > 0)
                {
                    strSQL = "SELECT IMPORTED_FROM_CONSO_DATE FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = " + lngBasicInfoID + " AND IMPORTED_FROM_CONSO_DATE IS NOT NULL";
                    if (Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)) != "")
                    {
                        cmnService.J_UserMessage("This return was imported via CONSO file on " + Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)) + " and cannot be modified.\nHowever you can re-import via CONSO File.");
                        return;
                    }
                }

                // The case strings must match the label text exactly. Any other label text falls
                // through the switch, and nothing is saved or reported.
                string strMode = lblMode.Text;
                switch (strMode)
                {
                    case "Add Mode":

                        // Challan add runs validation and the save confirmation before the
                        // transaction opens. That is why these early returns need no rollback.
                        if (lblSearchMode.Text == "Challan Details")
                        {
                            if (!ValidateFields())
                                return;
                            if (cmnService.J_SaveConfirmationMessage(ref cmbCompany)) return;
                            dmlService.J_BeginTransaction();

                            // T_ReturnBasicInfoId is called on the transaction's command with the
                            // selected year, quarter, company and form number. Its result replaces
                            // lngBasicInfoID, so every later statement on this path keys on that
                            // value.
                            lngBasicInfoID = TdsMan.T_ReturnBasicInfoId(dmlService.J_pCommand, Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex), cmbQuarter.Text, Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex), strFormNo);
                            // A section selected past index 0 supplies its ItemData as SECTION_ID.
                            // Otherwise the challan is saved with section 0.
                            if (cmbSection.SelectedIndex > 0)
                                lngSectionID = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbSection, cmbSection.SelectedIndex));

                            // BOOK_ENTRY is stored as 1 when the box is checked and 0 otherwise.
                            // The minor head is read only for non-book-entry challans, and only
                            // when the financial year ItemData is 9 or more. In every other case
                            // MINOR_HEAD_ID is saved as 0.
                            if (chkBookEntry.Checked)
                                lngCashBookEntryID = 1;
                            if (chkBookEntry.Checked == false)
                            {
                                if (!(Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) < 9))
                                {
                                    if (cmbMinorHead.SelectedIndex > 0)
                                        lngMinorHeadID = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbMinorHead, cmbMinorHead.SelectedIndex));
                                }
                            }
                            // Text values go through J_ReplaceQuote inside single quotes and
                            // numbers through J_ReturnDoubleValue without quotes. The deposit date
                            // goes through J_ConvertMMddyyyy with J_DateOperator on both sides.
                            // The column list and the VALUES list must stay in the same order.
                            // Convert.ToInt32 on the serial box throws on blank input, which ends
                            // in the catch.
                            strSQL = ""
                                + "INSERT INTO TRN_CHALLAN ( " +
                                    "           BASIC_INFO_ID," +
                                    "           SL_NO," +
                                    "           SECTION_ID," +
                                    "           DEPOSIT_DATE," +
                                    "           BSR_CODE," +
                                    "           CHALLAN_NO," +
                                    "           TRANSFER_VOUCHER_NO," +
                                    "           CHEQUE_NO," +
                                    "           TDS," +
                                    "           SURCHARGE," +
                                    "           EDUCATION_CESS," +
                                    "           INTEREST," +
                                    "           OTHERS," +
                                    "           TOT_TAX," +
                                    "           INTEREST_ALLOCATED," +
                                    "           OTHERS_ALLOCATED," +
                                    "           REMARKS," +
                                    "           BOOK_ENTRY," +
                                    "           LATE_FEE," +
                                    "           MINOR_HEAD_ID)" +
                                "VALUES(" + lngBasicInfoID + "," +
                                    "           " + Convert.ToInt32(txtChallanSrlNo.Text.Trim()) + "," +
                                    "           " + lngSectionID + "," +
                                    "           " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskDateOfPayment) + cmnService.J_DateOperator() + "," +
                                    "          '" + cmnService.J_ReplaceQuote(txtBSRCode.Text.Trim()) + "'," +
                                    "          '" + cmnService.J_ReplaceQuote(txtChallanNo.Text.Trim()) + "'," +
                                    "          '" + cmnService.J_ReplaceQuote(txtTransferVoucherNo.Text.Trim()) + "'," +
                                    "          '" + cmnService.J_ReplaceQuote(txtChequeNo.Text.Trim()) + "'," +
                                    "           " + cmnService.J_ReturnDoubleValue(txtTDS.Text) + "," +
                                    "           " + cmnService.J_ReturnDoubleValue(txtSurcharge.Text) + "," +
                                    "           " + cmnService.J_ReturnDoubleValue(txtEducationCess.Text) + "," +
                                    "           " + cmnService.J_ReturnDoubleValue(txtInterests.Text) + "," +
                                    "           " + cmnService.J_ReturnDoubleValue(txtOthers.Text) + "," +
                                    "           " + cmnService.J_ReturnDoubleValue(txtTotalTax.Text) + "," +
                                    "           " + cmnService.J_ReturnDoubleValue(txtInterestAllocated.Text) + "," +
                                    "           " + cmnService.J_ReturnDoubleValue(txtOthersAllocated.Text) + "," +
                                    "          '" + cmnService.J_ReplaceQuote(txtRemarks.Text.Trim()) + "'," +
                                    "            " + lngCashBookEntryID + "," +
                                    "            " + cmnService.J_ReturnDoubleValue(txtFee.Text) + "," +
                                    "            " + lngMinorHeadID + ")";
                            // If the insert fails, focus returns to the section combo and the
                            // transaction is rolled back. That also undoes anything already
                            // written through the same command in this save.
                            if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                            {
                                cmbSection.Select();
                                dmlService.J_Rollback();
                                return;
                            }
                            // The last-worked marker is updated on the transaction's command, so
                            // it is kept only if the challan commits with it.
                            TdsMan.T_UpdateLastWorked(dmlService.J_pCommand, Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, strFormNo, Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex));
                            // The new challan's ID is taken as the highest CHALLAN_ID under this
                            // return, read on the transaction's command so the uncommitted row is
                            // included. A result of 0 means no row was found, and the whole save
                            // is rolled back.
                            lngChallanID = dmlService.J_ReturnMaxValue(dmlService.J_pCommand, "TRN_CHALLAN", "CHALLAN_ID", "BASIC_INFO_ID = " + lngBasicInfoID);
                            if (lngChallanID == 0)
                            {
                                dmlService.J_Rollback();
                                return;
                            }
                            // Only after the commit does the form show "Data Saved" and clear its
                            // controls. A failure before this point leaves the entered values on
                            // screen for another attempt.
                            dmlService.J_Commit();
                            cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "  Data Saved");
                            ClearControls();
                            // The next challan serial is the highest SL_NO in this return plus
                            // one: existing serials 1 to 4 give 5, and a max of 0 gives 1. This
                            // read uses the overload without J_pCommand because the transaction
                            // has already ended.
                            txtChallanSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID) + 1);
                            // The challan grid is reloaded and its cursor placed on lngChallanID,
                            // the record just inserted.
                            LoadChallanGrid(lngBasicInfoID);
                            dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, lngChallanID);
                            // Where focus goes next depends on the financial year ItemData. Above
                            // 8, book entries go to the transfer voucher box and other challans to
                            // the challan number. Lower values start again at the section combo.
                            if ((Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) > 8)
                            {
                                if (chkBookEntry.Checked)
                                    txtTransferVoucherNo.Focus();
                                else
                                    txtChallanNo.Focus();
                            }
                            else
                                cmbSection.Select();
                        }
                        else if (lblSearchMode.Text == "Deductee Details")
                        {

                            // Deductee add opens the transaction before its checks. Each of the
                            // three checks below must therefore roll back before it returns.
                            dmlService.J_BeginTransaction();

                            // LimitEditions receives the return ID together with the table and key
                            // column to check. A false result stops the save with nothing written.
                            if (!TdsMan.LimitEditions(lngBasicInfoID, false, true, false, "TRN_DEDUCTEE_DETAILS", "BASIC_INFO_ID", "", ""))
                            {
                                dmlService.J_Rollback();
                                return;
                            }

                            // Validation runs inside the open transaction on this path, unlike
                            // challan add, so a failure here needs its own rollback.
                            if (!ValidateFields())
                            {
                                dmlService.J_Rollback();
                                return;
                            }

                            if (cmnService.J_SaveConfirmationMessage(ref cmbCompany))
                            {
                                dmlService.J_Rollback();
                                return;
                            }

                            // DEDUCTED_DATE depends on the deductee total. A total of zero stores
                            // NULL; any other total stores the masked deduction date, converted
                            // and delimited like the other dates. For example, 0.00 writes NULL
                            // and 150.00 writes the entered date.
                            if (cmnService.J_ReturnDoubleValue(txtDeducteeTotal.Text) == 0)
                                strDeductedDate = "NULL";
                            else strDeductedDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskDeductedDate) + cmnService.J_DateOperator();

                            // The remark combo's ItemData is a REASON_ID, and the matching REASON
                            // text becomes NON_DEDUCTION_FLAG on the detail row. If no reason row
                            // exists, Convert.ToString yields an empty flag.
                            strSQL = "SELECT REASON FROM MST_REASON WHERE REASON_ID = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex));
                            strNonDeducFlag = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                            // Looks up an existing master party by exact trimmed name and PAN.
                            // strEmpDed supplies both the table suffix and the column prefix, so
                            // that table must have matching _ID, _NAME and _PAN columns. For 24Q
                            // the lookup is also narrowed to the selected company.
                            strSQL = "SELECT " + strEmpDed + "_ID" +
                                "      FROM   MST_" + strEmpDed +
                                "      WHERE  " + strEmpDed + "_NAME ='" + cmnService.J_ReplaceQuote(txtDeducteeName.Text.Trim()) + "'" +
                                "     AND    " + strEmpDed + "_PAN  ='" + cmnService.J_ReplaceQuote(txtDeducteePAN.Text.Trim()) + "'";
                            if (strFormNo == "24Q")
                                strSQL += " AND COMPANY_ID    = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + " ";

                            // This lookup runs through a fresh DMLService instance, not through
                            // J_pCommand. J_NullToZero turns a missing row into 0, and a 0 leads
                            // to a new master record being inserted.
                            DMLService dmlservicemaintan = new DMLService();
                            lngDeducteeID = cmnService.J_NullToZero(dmlservicemaintan.J_ExecSqlReturnScalar(strSQL));

                            if (lngDeducteeID == 0)
                            {
                                // The column list and the value list are built in two halves using
                                // the same form-number test, so both halves must change together.
                                // 24Q adds COMPANY_ID and EMPLOYEE_REF; every other form adds
                                // DEDUCTEE_CODE.
                                strSQL = "INSERT INTO MST_" + strEmpDed +
                                "                  (" + strEmpDed + "_NAME," +
                                "                  " + strEmpDed + "_PAN";
                                if (strFormNo == "24Q")
                                {
                                    strSQL += ",COMPANY_ID ";
                                    strSQL += ",EMPLOYEE_REF ";
                                }
                                else
                                    strSQL += ",DEDUCTEE_CODE ";
                                strSQL += ")" +
                                    "VALUES('" + cmnService.J_ReplaceQuote(txtDeducteeName.Text.Trim()) + "'," +
                                    "                  '" + cmnService.J_ReplaceQuote(txtDeducteePAN.Text.Trim()) + "'";
                                if (strFormNo == "24Q")
                                {
                                    strSQL += "," + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + " ";
                                    strSQL += ",'" + cmnService.J_ReplaceQuote(txtEmpRefNo.Text) + "' ";
                                }
                                else
                                    strSQL += ",'" + cmnService.J_ReplaceQuote((cmbDeducteeCode.Text.Trim()).Substring(0, 2)) + "'";
                                strSQL += ")";

                                // If the master insert fails, the rollback leaves no partial party
                                // behind. Nothing has been written to the detail table yet at this
                                // point.
                                if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                                {
                                    dmlService.J_Rollback();
                                    return;
                                }
                                // The new party's ID is the highest ID in the whole master table,
                                // read on the transaction's command. Unlike the challan and detail
                                // lookups, this read has no filter and no zero check.
                                lngDeducteeID = dmlService.J_ReturnMaxValue(dmlService.J_pCommand, "MST_" + strEmpDed, strEmpDed + "_ID");
                            }

                            // For 27Q with financial year ItemData 12 or more, the contact fields
                            // typed on the form are also written into MST_DEDUCTEE for this party.
                            // This happens inside the same transaction, so it is undone if the
                            // detail insert later fails.
                            if ((Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) >= 12 && strFormNo == "27Q")
                            {
                                strSQL = "UPDATE MST_DEDUCTEE " +
                                           "SET    EMAIL            ='" + cmnService.J_ReplaceQuote(txtF27QEmail.Text) + "'," +
                                                  "MOBILE_NO        ='" + cmnService.J_ReplaceQuote(txtF27QContactNo.Text) + "'," +
                                                  "DEDUCTEE_ADDRESS ='" + cmnService.J_ReplaceQuote(txtF27QDeducteeAddress.Text) + "'," +
                                                  "DEDUCTEE_TAX_ID  ='" + cmnService.J_ReplaceQuote(txtF27QTaxIdentificationNumber.Text) + "'" +
                                           " WHERE  DEDUCTEE_ID      =" + lngDeducteeID;
                                if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                                {
                                    dmlService.J_Rollback();
                                    return;
                                }
                            }

                            // CASH_BOOK_ENTRY on the detail row comes from chkCashBookEntry. That
                            // box is separate from the challan's own chkBookEntry.
                            if (chkCashBookEntry.Checked)
                                lngCashBookEntryID = 1;
                            // The section is taken from the challan shown in the view label when
                            // that label holds a positive ID. Only when the label is 0 or blank
                            // does the deductee's own section combo decide. For example, a label
                            // of 7 stores section 7 whatever cmbDDSection shows.
                            if (cmnService.J_ReturnInt32Value(lblViewChallanDetailsSectionId.Text) > 0)
                                lngSectionID = cmnService.J_ReturnInt32Value(lblViewChallanDetailsSectionId.Text);
                            else
                            {
                                if (cmbDDSection.SelectedIndex > 0)
                                    lngSectionID = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbDDSection, cmbDDSection.SelectedIndex));
                            }

                            // Fields used only by 27Q. The grossing-up indicator is the first
                            // character of the combo text. The remittance, TDS rate and country
                            // IDs come from ItemData when something past index 0 is selected.
                            if (strFormNo == "27Q")
                            {
                                if (cmbGrossingUpIndicator.Text != "")
                                    strGrossingUpIndicator = cmbGrossingUpIndicator.Text.Substring(0, 1);

                                if (cmbRemittance.SelectedIndex > 0)
                                    lngRemittanceID = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex));

                                if (cmbTDSRate.SelectedIndex > 0)
                                    lngTDSType = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbTDSRate, cmbTDSRate.SelectedIndex));

                                if (cmbCountry.SelectedIndex > 0)
                                    lngCountryID = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCountry, cmbCountry.SelectedIndex));

                                if (cmbDDSection.Text == "194N")
                                    dblAmount = Convert.ToDouble(txtAmountOfCashWithdrawlOneCrore.Text);
                                else
                                    dblAmount = 0;

                                if (cmbDDSection.Text == "194NC")
                                {
                                    dblAmount194NC = Convert.ToDouble(txtAmount194NCForm26Q27Q.Text);
                                }
                                else
                                {
                                    dblAmount194NC = 0;
                                }

                                // If neither 194NF radio button is checked, both 194NF columns
                                // keep their initial 0.
                                if (cmbDDSection.Text == "194NF")
                                {
                                    if (rbn194N20L1Cr.Checked == true)
                                        dblAmount194NFUpto1Cr = Convert.ToDouble(txtDeducteeAmountOfPayment.Text);
                                    else if (rbn194NGreater1Cr.Checked == true)
                                        dblAmount194NFGreater1Cr = Convert.ToDouble(txtDeducteeAmountOfPayment.Text);
                                }
                                else
                                {
                                    dblAmount194NFUpto1Cr = 0;
                                    dblAmount194NFGreater1Cr = 0;
                                }

                                // The same two-column split applies to 194N-FT, using its own pair
                                // of radio buttons. Both columns stay 0 for any other section.
                                if (cmbDDSection.Text == "194N-FT")
                                {
                                    if (rbn194NFT20L3Cr.Checked == true)
                                        dblAmountNFTUpto3Cr = Convert.ToDouble(txtDeducteeAmountOfPayment.Text);
                                    else if (rbn194NFTExcess3Cr.Checked == true)
                                        dblAmountNFTExcess3Cr = Convert.ToDouble(txtDeducteeAmountOfPayment.Text);
                                }
                                else
                                {
                                    dblAmountNFTUpto3Cr = 0;
                                    dblAmountNFTExcess3Cr = 0;
                                }
                            }
                            else if (strFormNo == "26Q")
                            {
                                // 26Q fills the same section amounts by the same rules as 27Q. It
                                // skips the remittance, rate, country and grossing-up fields,
                                // which stay 0 or empty.
                                if (cmbDDSection.Text == "194N")
                                    dblAmount = Convert.ToDouble(txtAmountOfCashWithdrawlOneCrore.Text);
                                else
                                    dblAmount = 0;

                                if (cmbDDSection.Text == "194NC")
                                {
                                    dblAmount194NC = Convert.ToDouble(txtAmount194NCForm26Q27Q.Text);
                                }
                                else
                                {
                                    dblAmount194NC = 0;
                                }

                                if (cmbDDSection.Text == "194NF")
                                {
                                    if (rbn194N20L1Cr.Checked == true)
                                        dblAmount194NFUpto1Cr = Convert.ToDouble(txtDeducteeAmountOfPayment.Text);
                                    else if (rbn194NGreater1Cr.Checked == true)
                                        dblAmount194NFGreater1Cr = Convert.ToDouble(txtDeducteeAmountOfPayment.Text);
                                }
                                else
                                {
                                    dblAmount194NFUpto1Cr = 0;
                                    dblAmount194NFGreater1Cr = 0;
                                }

                                if (cmbDDSection.Text == "194N-FT")
                                {
                                    if (rbn194NFT20L3Cr.Checked == true)
                                        dblAmountNFTUpto3Cr = Convert.ToDouble(txtDeducteeAmountOfPayment.Text);
                                    else if (rbn194NFTExcess3Cr.Checked == true)
                                        dblAmountNFTExcess3Cr = Convert.ToDouble(txtDeducteeAmountOfPayment.Text);
                                }
                                else
                                {
                                    dblAmountNFTUpto3Cr = 0;
                                    dblAmountNFTExcess3Cr = 0;
                                }
                            }

                            // For 27EQ, a remark whose text begins with F or G carries its own
                            // challan number and payment date. Every other remark stores an empty
                            // number and a NULL date. Substring(0, 1) throws when the remark text
                            // is empty.
                            if (strFormNo == "27EQ")
                            {
                                if (cmbRemarks.Text.Substring(0, 1) == "F" || cmbRemarks.Text.Substring(0, 1) == "G")
                                {
                                    strChallanID = txtForm27EQChallanNo.Text;
                                    strChallanDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskForm27EQDateOfPayment.Text) + cmnService.J_DateOperator();
                                }
                                else
                                {
                                    strChallanID = "";
                                    strChallanDate = "NULL";
                                }
                            }

                            // The 115BAC flag maps Yes to 1 and No to 2. Any other text, or any
                            // form other than 27Q and 27EQ, leaves it at 0.
                            if (strFormNo == "27Q" || strFormNo == "27EQ")
                            {
                                if (cmbOptingOutOf115BAC.Text == "Yes")
                                    lngOptingOutIndicator = 1;
                                else if (cmbOptingOutOf115BAC.Text == "No")
                                    lngOptingOutIndicator = 2;
                            }

                            // The detail row links the challan, the return and the master party
                            // (PARTY_ID), and also stores the PAN and name as text. It stores
                            // strNonResident and strPermanentEstablishment as they stand, because
                            // this add path never assigns them. The column list and VALUES list
                            // must stay in the same order. DEDUCTEE_CODE takes the first two
                            // characters of the code combo for every form.
                            strSQL = "INSERT INTO TRN_DEDUCTEE_DETAILS" +
                                "            (CHALLAN_ID," +
                                "            BASIC_INFO_ID," +
                                "            SL_NO," +
                                "            PARTY_ID," +
                                "            PAYMENT_DATE," +
                                "            DEDUCTED_DATE," +
                                "            PAYMENT_AMOUNT," +
                                "            RATE," +
                                "            TAX_AMOUNT," +
                                "            SURCHARGE_AMOUNT," +
                                "            CESS_AMOUNT," +
                                "            TOTAL_AMOUNT," +
                                "            TAX_DEPOSITED_AMOUNT," +
                                "            NON_DEDUCTION_FLAG," +
                                "            TOT_VALUE_PURCHASE," +
                                "            CASH_BOOK_ENTRY," +
                                "            REASON_ID," +
                                "            SECTION_ID," +
                                "            CERTIFICATE_NO," +
                                "            GROSSING_UP_INDICATOR," +
                                "            REMITTANCE_ID," +
                                "            TDS_APPLICABILITY_ID," +
                                "            COUNTRY_ID," +
                                "            UNIQUE_ACKN," +
                                "            PARTY_PAN," +
                                "            PARTY_NAME," +
                                "            EMAIL," +
                                "            MOBILE_NO," +
                                "            DEDUCTEE_ADDRESS," +
                                "            DEDUCTEE_TAX_ID," +
                                "            REFERENCE_NO," +
                                "            NON_RESIDENT," +
                                "            PERMANENT_ESTABLISHMENT," +
                                "            SEC194N_EXCESS_1CRORE_AMOUNT," +
                                "            EMPLOYEE_SERIAL_NO," +
                                "            TDS_CLAUSE_CHALLAN_NO," +
                                "            TDS_CLAUSE_PAYMENT_DATE," +
                                "            SEC194N_20LAKH_1CRORE_PAYMENT_AMOUNT," +
                                "            SEC194N_GREATER_1CRORE_PAYMENT_AMOUNT," +
                                "            SEC194NC_EXCESS_3CRORE," +
                                "            SEC194NFT_20L_3CRORE," +
                                "            SEC194NFT_EXCESS_3CRORE," +
                                "            SECTION_115BAC_FLAG," +
                                "            DEDUCTEE_CODE)" +
                                "      VALUES(" + lngChallanID + "," +
                                "            " + lngBasicInfoID + "," +
                                "            " + cmnService.J_ReturnDoubleValue(txtDeducteeSrlNo.Text.Trim()) + "," +
                                "            " + lngDeducteeID + "," +
                                "            " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskDeducteeDate) + cmnService.J_DateOperator() + "," +
                                "            " + strDeductedDate + "," +
                                "            " + cmnService.J_ReturnDoubleValue(txtDeducteeAmountOfPayment.Text) + "," +
                                "            " + cmnService.J_ReturnDoubleValue(txtDeducteeRate.Text) + "," +
                                "            " + cmnService.J_ReturnDoubleValue(txtDeducteeIncometax.Text) + "," +
                                "            " + cmnService.J_ReturnDoubleValue(txtDeducteeSurcharge.Text) + "," +
                                "            " + cmnService.J_ReturnDoubleValue(txtDeducteeCess.Text) + "," +
                                "            " + cmnService.J_ReturnDoubleValue(txtDeducteeTotal.Text) + "," +
                                "            " + cmnService.J_ReturnDoubleValue(txtDeducteeTaxDeposited.Text) + "," +
                                "           '" + cmnService.J_ReplaceQuote(strNonDeducFlag) + "'," +
                                "            " + cmnService.J_ReturnDoubleValue(txtTotalValueOfPurchase.Text) + "," +
                                "            " + lngCashBookEntryID + "," +
                                "            " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) + "," +
                                "            " + lngSectionID + "," +
                                "           '" + cmnService.J_ReplaceQuote(txtCertificateNo.Text.Trim()) + "'," +
                                "           '" + cmnService.J_ReplaceQuote(strGrossingUpIndicator) + "'," +
                                "            " + lngRemittanceID + "," +
                                "            " + lngTDSType + "," +
                                "            " + lngCountryID + "," +
                                "           '" + cmnService.J_ReplaceQuote(txtUniqueAckn.Text.Trim()) + "'," +
                                "           '" + cmnService.J_ReplaceQuote(txtDeducteePAN.Text.Trim()) + "'," +
                                "           '" + cmnService.J_ReplaceQuote(txtDeducteeName.Text.Trim()) + "'," +
                                "           '" + cmnService.J_ReplaceQuote(txtF27QEmail.Text.Trim()) + "'," +
                                "           '" + cmnService.J_ReplaceQuote(txtF27QContactNo.Text.Trim()) + "'," +
                                "           '" + cmnService.J_ReplaceQuote(txtF27QDeducteeAddress.Text.Trim()) + "'," +
                                "           '" + cmnService.J_ReplaceQuote(txtF27QTaxIdentificationNumber.Text.Trim()) + "'," +
                                "           '" + cmnService.J_ReplaceQuote(txtRefernceNo.Text.Trim()) + "'," +
                                "           '" + strNonResident + "'," +
                                "           '" + strPermanentEstablishment + "'," +
                                "            " + dblAmount + "," +
                                "           '" + cmnService.J_ReplaceQuote(txtEmpRefNo.Text.Trim()) + "'," +
                                "           '" + cmnService.J_ReplaceQuote(strChallanID) + "'," +
                                " " + strChallanDate + "," +
                                "            " + dblAmount194NFUpto1Cr + "," +
                                "            " + dblAmount194NFGreater1Cr + "," +
                                "            " + dblAmount194NC + "," +
                                "            " + dblAmountNFTUpto3Cr + "," +
                                "            " + dblAmountNFTExcess3Cr + "," +
                                "            " + lngOptingOutIndicator + "," +
                                "            '" + cmnService.J_ReplaceQuote((cmbDeducteeCode.Text.Trim()).Substring(0, 2)) + "')";

                            // A failed detail insert rolls back everything this save did. That
                            // includes any new master party and any MST_DEDUCTEE contact update.
                            if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                            {
                                cmbSection.Select();
                                dmlService.J_Rollback();
                                return;
                            }
                            // For rows attached to a challan, each control total moves by the new
                            // value minus the matching Old box. With an Old value of 0, a tax of
                            // 1000 adds 1000 to CTRL_TDS. Orphan rows (OrphanEntry 1) skip all
                            // five updates because they have no challan row to adjust.
                            if (OrphanEntry == 0)
                            {
                                strSQL = "UPDATE TRN_CHALLAN SET " +
                                            "CTRL_TDS = CTRL_TDS + " + cmnService.J_ReturnDoubleValue(txtDeducteeIncometax.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeIncometax.Text) +
                                            "      WHERE  CHALLAN_ID   = " + lngChallanID;
                                if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                                {
                                    cmbSection.Select();
                                    dmlService.J_Rollback();
                                    return;
                                }
                                // Each control column gets its own UPDATE, so a failure on any one
                                // rolls back the ones before it. The pairs are: tax with CTRL_TDS,
                                // surcharge with CTRL_SURCHARGE, cess with CTRL_EDU_CESS, total
                                // with CTRL_TOT, and tax deposited with CTRL_TOT_TAX.
                                strSQL = "UPDATE TRN_CHALLAN SET " +
                                            "CTRL_SURCHARGE = CTRL_SURCHARGE + " + cmnService.J_ReturnDoubleValue(txtDeducteeSurcharge.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeSurcharge.Text) +
                                            "      WHERE  CHALLAN_ID   = " + lngChallanID;
                                if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                                {
                                    cmbSection.Select();
                                    dmlService.J_Rollback();
                                    return;
                                }
                                // Same delta rule for the education cess: the new cess box value
                                // minus the Old cess box value.
                                strSQL = "UPDATE TRN_CHALLAN SET " +
                                            "CTRL_EDU_CESS = CTRL_EDU_CESS + " + cmnService.J_ReturnDoubleValue(txtDeducteeCess.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeCess.Text) +
                                            "      WHERE  CHALLAN_ID   = " + lngChallanID;
                                if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                                {
                                    cmbSection.Select();
                                    dmlService.J_Rollback();
                                    return;
                                }
                                // Same delta rule for the row total against CTRL_TOT.
                                strSQL = "UPDATE TRN_CHALLAN SET " +
                                            "CTRL_TOT = CTRL_TOT + " + cmnService.J_ReturnDoubleValue(txtDeducteeTotal.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeTotal.Text) +
                                            "      WHERE  CHALLAN_ID   = " + lngChallanID;
                                if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                                {
                                    cmbSection.Select();
                                    dmlService.J_Rollback();
                                    return;
                                }
                                // CTRL_TOT_TAX is the figure the challan edit check compares
                                // against. It must therefore move by exactly the change in
                                // TAX_DEPOSITED_AMOUNT.
                                strSQL = "UPDATE TRN_CHALLAN SET " +
                                            "CTRL_TOT_TAX = CTRL_TOT_TAX + " + cmnService.J_ReturnDoubleValue(txtDeducteeTaxDeposited.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeTaxDeposited.Text) +
                                            "      WHERE  CHALLAN_ID   = " + lngChallanID;

                                if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                                {
                                    cmbSection.Select();
                                    dmlService.J_Rollback();
                                    return;
                                }
                            }
                            // The last-worked marker is written inside the transaction, after all
                            // the detail and control-total writes.
                            TdsMan.T_UpdateLastWorked(dmlService.J_pCommand, Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, strFormNo, Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex));

                            // The new detail ID is the highest DEDUCTEE_DETAIL_ID in this return,
                            // read on the transaction's command. A result of 0 rolls back
                            // everything, including any master party created earlier in this save.
                            lngDeducteeDetailID = dmlService.J_ReturnMaxValue(dmlService.J_pCommand, "TRN_DEDUCTEE_DETAILS", "DEDUCTEE_DETAIL_ID", "BASIC_INFO_ID = " + lngBasicInfoID);
                            if (lngDeducteeDetailID == 0)
                            {
                                dmlService.J_Rollback();
                                return;
                            }
                            dmlService.J_Commit();

                            cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "  Data Saved");
                            ClearControls();

                            // Refreshes the running figures for a challan-linked row. The next
                            // serial is the highest SL_NO within this challan plus one, and the
                            // total shown is that challan's CTRL_TOT_TAX as just updated. For
                            // example, serials 1 to 3 offer 4.
                            if (OrphanEntry == 0)
                            {
                                txtDeducteeSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", "CHALLAN_ID = " + lngChallanID) + 1);
                                txtViewDeducteeTotalTaxDeposited.Text = "0.00";
                                txtViewDeducteeTotalTaxDeposited.Text = string.Format("{0:0.00}", Convert.ToDouble(dmlService.J_ExecSqlReturnScalar("SELECT SUM(CTRL_TOT_TAX) AS CTRL_TOT_TAX FROM TRN_CHALLAN WHERE CHALLAN_ID = " + lngChallanID)));
                            }
                            else if (OrphanEntry == 1)
                            {
                                // Orphan rows are numbered and totalled across all rows with
                                // CHALLAN_ID 0 in this return. With no such rows, SUM returns
                                // NULL, Convert.ToString makes it empty, and the ternary
                                // substitutes 0 so the box shows 0.00. Otherwise the scalar query
                                // runs a second time to get its value.
                                txtDeducteeSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", " CHALLAN_ID = 0 AND BASIC_INFO_ID = " + lngBasicInfoID) + 1);
                                txtViewDeducteeTotalTaxDeposited.Text = "0.00";
                                txtViewDeducteeTotalTaxDeposited.Text = string.Format("{0:0.00}", Convert.ToDouble(string.IsNullOrEmpty(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SUM(TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID = 0 AND BASIC_INFO_ID = " + lngBasicInfoID))) == true ? "0" : Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SUM(TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID = 0 AND BASIC_INFO_ID = " + lngBasicInfoID))));
                            }

                            // The deductee grid is reloaded with both the challan and return IDs,
                            // and positioned on lngDeducteeDetailID, the row just saved. Focus
                            // then returns to the name box for the next entry.
                            LoadDeducteeGrid(lngChallanID, lngBasicInfoID);
                            dmlService.J_setGridPosition(ref dgcViewDeductee, dsetGridClone, lngDeducteeDetailID);
                            txtDeducteeName.Select();
                        }
                        break;
                    case "Edit Mode":

                        // Challan edit runs validation and confirmation before opening the
                        // transaction, like challan add.
                        if (lblSearchMode.Text == "Challan Details")
                        {
                            if (!ValidateFields())
                                return;

                            if (cmnService.J_SaveConfirmationMessage(ref cmbCompany)) return;

                            dmlService.J_BeginTransaction();

                            // The edit is refused if the deductee amounts already charged to this
                            // challan (CTRL_TOT_TAX) would exceed its new net figure. The net
                            // figure is total tax minus allocated interest, late fee and allocated
                            // others, rounded to 2 places; book entries do not subtract the fee.
                            // For example, 10000 - 200 - 300 - 0 = 9500, so a CTRL_TOT_TAX of 9600
                            // is rejected.
                            if (chkBookEntry.Checked == false)
                            {
                                strSQL = "SELECT COUNT(*) FROM TRN_CHALLAN " +
                                         "      WHERE CTRL_TOT_TAX > " + Math.Round((cmnService.J_ReturnDoubleValue(txtTotalTax.Text) - cmnService.J_ReturnDoubleValue(txtInterestAllocated.Text) - cmnService.J_ReturnDoubleValue(txtFee.Text) - cmnService.J_ReturnDoubleValue(txtOthersAllocated.Text)), 2) +
                                         "      AND   CHALLAN_ID          =  " + lngChallanID;
                            }
                            else
                            {
                                strSQL = "SELECT COUNT(*) FROM TRN_CHALLAN " +
                                        "      WHERE CTRL_TOT_TAX > " + Math.Round((cmnService.J_ReturnDoubleValue(txtTotalTax.Text) - cmnService.J_ReturnDoubleValue(txtInterestAllocated.Text) - cmnService.J_ReturnDoubleValue(txtOthersAllocated.Text)), 2) +
                                        "      AND   CHALLAN_ID          =  " + lngChallanID;
                            }

                            // The count is 1 when the single challan row breaches the limit and 0
                            // otherwise. Any value above 0 shows the message, rolls back and puts
                            // focus on the total box.
                            if (Convert.ToDouble(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL)) > 0)
                            {
                                cmnService.J_UserMessage("Challan total can not be less than Deductee total");
                                txtTotalTax.Select();
                                dmlService.J_Rollback();
                                return;
                            }

                            // Section, book entry and minor head are resolved by the same rules as
                            // challan add. Index 0 means 0, and the minor head is read only for
                            // non-book-entry challans with financial year ItemData 9 or more.
                            if (cmbSection.SelectedIndex > 0)
                                lngSectionID = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbSection, cmbSection.SelectedIndex));

                            if (chkBookEntry.Checked)
                                lngCashBookEntryID = 1;
                            if (chkBookEntry.Checked == false)
                            {
                                if (!(Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) < 9))
                                {
                                    if (cmbMinorHead.SelectedIndex > 0)
                                        lngMinorHeadID = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbMinorHead, cmbMinorHead.SelectedIndex));
                                }
                            }

                            // Rewrites every editable column of the challan in place. CHALLAN_ID,
                            // SL_NO, BASIC_INFO_ID and the CTRL_ totals are not in the SET list,
                            // so totals built up from deductee rows survive a challan edit.
                            strSQL = "UPDATE TRN_CHALLAN SET " +
                                        "SECTION_ID          =  " + lngSectionID + "," +
                                        "DEPOSIT_DATE        =  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskDateOfPayment) + cmnService.J_DateOperator() + "," +
                                        "BSR_CODE            = '" + cmnService.J_ReplaceQuote(txtBSRCode.Text.Trim()) + "'," +
                                        "CHALLAN_NO          = '" + cmnService.J_ReplaceQuote(txtChallanNo.Text.Trim()) + "'," +
                                        "TRANSFER_VOUCHER_NO = '" + cmnService.J_ReplaceQuote(txtTransferVoucherNo.Text.Trim()) + "'," +
                                        "CHEQUE_NO           = '" + cmnService.J_ReplaceQuote(txtChequeNo.Text.Trim()) + "'," +
                                        "TDS                 =  " + cmnService.J_ReturnDoubleValue(txtTDS.Text) + "," +
                                        "SURCHARGE           =  " + cmnService.J_ReturnDoubleValue(txtSurcharge.Text) + "," +
                                        "EDUCATION_CESS      =  " + cmnService.J_ReturnDoubleValue(txtEducationCess.Text) + "," +
                                        "INTEREST            =  " + cmnService.J_ReturnDoubleValue(txtInterests.Text) + "," +
                                        "OTHERS              =  " + cmnService.J_ReturnDoubleValue(txtOthers.Text) + "," +
                                        "TOT_TAX             =  " + cmnService.J_ReturnDoubleValue(txtTotalTax.Text) + "," +
                                        "INTEREST_ALLOCATED  =  " + cmnService.J_ReturnDoubleValue(txtInterestAllocated.Text) + "," +
                                        "OTHERS_ALLOCATED    =  " + cmnService.J_ReturnDoubleValue(txtOthersAllocated.Text) + "," +
                                        "REMARKS             = '" + cmnService.J_ReplaceQuote(txtRemarks.Text.Trim()) + "'," +
                                        "BOOK_ENTRY          =  " + lngCashBookEntryID + "," +
                                        "LATE_FEE            =  " + cmnService.J_ReturnDoubleValue(txtFee.Text) + "," +
                                        "MINOR_HEAD_ID       =  " + lngMinorHeadID + "" +
                                        "      WHERE  CHALLAN_ID          =  " + lngChallanID + "";
                            if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                            {
                                cmbSection.Select();
                                dmlService.J_Rollback();
                                return;
                            }
                            // For financial year ItemData below 9, the challan's section is copied
                            // to every deductee row of this challan so their SECTION_ID matches
                            // it. From 9 onward, the rows keep their own sections.
                            if (Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) < 9)
                            {
                                strSQL = "UPDATE TRN_DEDUCTEE_DETAILS SET " +
                                            "SECTION_ID =  " + lngSectionID + "" +
                                            "      WHERE  CHALLAN_ID = " + lngChallanID + "";
                                if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                                {
                                    cmbSection.Select();
                                    dmlService.J_Rollback();
                                    return;
                                }
                            }
                            // The last-worked marker is written inside the transaction, and the
                            // commit follows immediately.
                            TdsMan.T_UpdateLastWorked(dmlService.J_pCommand, Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, strFormNo, Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex));
                            dmlService.J_Commit();

                            cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "  Data Saved");
                            ClearControls();

                            // Returns the form to Add Mode: the mode label and its colour are
                            // reset, and the entry, edit, delete, search and refresh buttons are
                            // re-enabled in Lavender.
                            lblMode.Text = "Add Mode";
                            lblMode.ForeColor = Color.GreenYellow;
                            btnChallanDeducteeEntry.Enabled = true;
                            btnChallanDeducteeEntry.BackColor = Color.Lavender;

                            BtnEdit.Enabled = true;
                            BtnEdit.BackColor = Color.Lavender;
                            BtnDelete.Enabled = true;
                            BtnDelete.BackColor = Color.Lavender;
                            BtnSearch.Enabled = true;
                            BtnSearch.BackColor = Color.Lavender;
                            BtnRefresh.Enabled = true;
                            BtnRefresh.BackColor = Color.Lavender;

                            // The allocated interest and allocated others fields are hidden again
                            // whenever the global T_ShowAllocatedFields switch is off.
                            if (TDSMAN.Classes.TDSMAN.T_ShowAllocatedFields == false)
                            {
                                lblInterestAllocated.Visible = false;
                                txtInterestAllocated.Visible = false;
                                lblOthersAllocated.Visible = false;
                                txtOthersAllocated.Visible = false;
                            }

                            // After an edit, the next serial comes from T_ReturnSrlNo for the
                            // challan series, not from the max-plus-one read used after an add.
                            BackgroundColorChangeChallan(lblMode.Text);
                            txtChallanSrlNo.Text = Convert.ToString(TdsMan.T_ReturnSrlNo(lngBasicInfoID, T_SRL_NO.CHALLAN));

                            // The grid is reloaded and positioned on the edited challan. All seven
                            // summary parts are hidden through ControlSummaryVisible.
                            LoadChallanGrid(lngBasicInfoID);
                            dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, lngChallanID);
                            ControlSummaryVisible(false, false, false, false, false, false, false);
                            // Focus follows the same year-based choice as after a challan add.
                            if ((Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) > 8)
                            {
                                if (chkBookEntry.Checked)
                                    txtTransferVoucherNo.Focus();
                                else
                                    txtChallanNo.Focus();
                            }
                            else
                                cmbSection.Select();
                        }

                        else if (lblSearchMode.Text == "Deductee Details")
                        {
                            // Deductee edit runs validation and confirmation before the
                            // transaction. Unlike deductee add, this path does not call
                            // LimitEditions.
                            if (!ValidateFields())
                                return;

                            if (cmnService.J_SaveConfirmationMessage(ref cmbCompany)) return;

                            // The contact boxes are captured here and written to the row from
                            // these locals. That lets a newly created party store them as empty.
                            strF27QEmail = txtF27QEmail.Text;
                            strF27QContactNo = txtF27QContactNo.Text;
                            strF27QDeducteeAddress = txtF27QDeducteeAddress.Text;
                            strF27QTaxIdentificationNumber = txtF27QTaxIdentificationNumber.Text;

                            // The non-resident and permanent-establishment flags are cleared
                            // first. They are set only for financial year ItemData 13 or more, and
                            // only when the PAN box holds PANNOTAVBL, PANAPPLIED or PANINVALID.
                            // Yes maps to Y, No to N, and anything else stays empty.
                            strNonResident = "";
                            strPermanentEstablishment = "";

                            if (!(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) < 13))
                            {
                                if ((txtDeducteePAN.Text == "PANNOTAVBL" || txtDeducteePAN.Text == "PANAPPLIED") || txtDeducteePAN.Text == "PANINVALID")
                                {
                                    if (cmbNonResident.Text == "Yes")
                                        strNonResident = "Y";
                                    else if (cmbNonResident.Text == "No")
                                        strNonResident = "N";

                                    if (cmbPermanentEstablishment.Text == "Yes")
                                        strPermanentEstablishment = "Y";
                                    else if (cmbPermanentEstablishment.Text == "No")
                                        strPermanentEstablishment = "N";
                                }
                            }

                            // On this path DEDUCTED_DATE is NULL when the masked box is blank,
                            // checked without a message. In the add path it is NULL when the total
                            // is zero instead.
                            if (dtService.J_IsBlankDateCheck(ref mskDeductedDate, J_ShowMessage.NO))
                                strDeductedDate = "NULL";
                            else
                                strDeductedDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskDeductedDate) + cmnService.J_DateOperator();

                            // The reason lookup runs before the transaction opens, outside
                            // J_pCommand.
                            strSQL = "SELECT REASON FROM MST_REASON WHERE REASON_ID = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex));
                            strNonDeducFlag = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                            // The transaction opens only at this point, so every return below must
                            // roll back.
                            dmlService.J_BeginTransaction();

                            // The master party lookup is the same as in the add path: exact
                            // trimmed name and PAN, plus the company for 24Q.
                            strSQL = "SELECT " + strEmpDed + "_ID" +
                                "      FROM   MST_" + strEmpDed +
                                "      WHERE  " + strEmpDed + "_NAME ='" + cmnService.J_ReplaceQuote(txtDeducteeName.Text.Trim()) + "'" +
                                "     AND    " + strEmpDed + "_PAN  ='" + cmnService.J_ReplaceQuote(txtDeducteePAN.Text.Trim()) + "'";
                            if (strFormNo == "24Q")
                                strSQL += " AND COMPANY_ID    = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + " ";

                            // The lookup again uses a separate DMLService instance. A missing row
                            // becomes 0 through J_NullToZero.
                            DMLService dmlServiceEdit = new DMLService();
                            lngDeducteeID = cmnService.J_NullToZero(dmlServiceEdit.J_ExecSqlReturnScalar(strSQL));

                            // A name and PAN with no match asks before creating a new party.
                            // Answering No rolls back and returns focus to the name box.
                            if (lngDeducteeID == 0)
                            {
                                if (cmnService.J_UserMessage("New Deductee will be created - Proceed?", MessageBoxButtons.YesNo) == DialogResult.No)
                                {
                                    txtDeducteeName.Select();
                                    dmlService.J_Rollback();
                                    return;
                                }

                                // The column list differs from the add path. 24Q adds only
                                // COMPANY_ID, and other forms add DEDUCTEE_CODE only while the
                                // code combo is visible. The value half applies the same two
                                // conditions, so the column count and value count stay equal.
                                strSQL = "INSERT INTO MST_" + strEmpDed +
                                "                  (" + strEmpDed + "_NAME," +
                                "                  " + strEmpDed + "_PAN";
                                if (strFormNo == "24Q")
                                    strSQL += ",COMPANY_ID ";
                                else
                                {
                                    if (cmbDeducteeCode.Visible)
                                        strSQL += ",DEDUCTEE_CODE ";
                                }
                                strSQL += ")" +
                                    "VALUES('" + cmnService.J_ReplaceQuote(txtDeducteeName.Text.Trim()) + "'," +
                                    "                  '" + cmnService.J_ReplaceQuote(txtDeducteePAN.Text.Trim()) + "'";
                                if (strFormNo == "24Q")
                                    strSQL += "," + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex)) + " ";
                                else
                                {
                                    if (cmbDeducteeCode.Visible)
                                        strSQL += ",'" + cmnService.J_ReplaceQuote((cmbDeducteeCode.Text.Trim()).Substring(0, 2)) + "'";
                                }
                                strSQL += ")";

                                if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                                {
                                    dmlService.J_Rollback();
                                    return;
                                }
                                // The new party's ID is the table's highest ID, read on the
                                // transaction's command.
                                lngDeducteeID = dmlService.J_ReturnMaxValue(dmlService.J_pCommand, "MST_" + strEmpDed, strEmpDed + "_ID");

                                // A newly created party gets empty email, mobile, address and tax
                                // ID on the detail row, whatever the boxes hold.
                                strF27QEmail = "";
                                strF27QContactNo = "";
                                strF27QDeducteeAddress = "";
                                strF27QTaxIdentificationNumber = "";
                            }
                            else
                            {
                                // For an existing party outside 24Q, the visible deductee code is
                                // written back to MST_DEDUCTEE, using the first two characters of
                                // the combo text.
                                if (strFormNo != "24Q" && cmbDeducteeCode.Visible)
                                {
                                    strSQL = "UPDATE MST_DEDUCTEE " +
                                             "SET    DEDUCTEE_CODE = '" + cmnService.J_ReplaceQuote((cmbDeducteeCode.Text.Trim()).Substring(0, 2)) + "' " +
                                              "WHERE  DEDUCTEE_ID   = " + lngDeducteeID;

                                    if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                                    {
                                        dmlService.J_Rollback();
                                        return;
                                    }
                                }
                            }

                            // The section uses the same rule as in add: the challan label's ID
                            // when positive, otherwise the deductee section combo past index 0.
                            if (cmnService.J_ReturnInt32Value(lblViewChallanDetailsSectionId.Text) > 0)
                                lngSectionID = cmnService.J_ReturnInt32Value(lblViewChallanDetailsSectionId.Text);
                            else
                            {
                                if (cmbDDSection.SelectedIndex > 0)
                                    lngSectionID = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbDDSection, cmbDDSection.SelectedIndex));
                            }
                            // The cash book flag comes from chkCashBookEntry: 1 when checked,
                            // otherwise 0.
                            if (chkCashBookEntry.Checked)
                                lngCashBookEntryID = 1;

                            // The 27Q fields and section amounts are resolved exactly as in the
                            // add path.
                            if (strFormNo == "27Q")
                            {
                                if (cmbGrossingUpIndicator.Text != "")
                                    strGrossingUpIndicator = cmbGrossingUpIndicator.Text.Substring(0, 1);

                                if (cmbRemittance.SelectedIndex > 0)
                                    lngRemittanceID = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbRemittance, cmbRemittance.SelectedIndex));

                                if (cmbTDSRate.SelectedIndex > 0)
                                    lngTDSType = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbTDSRate, cmbTDSRate.SelectedIndex));

                                if (cmbCountry.SelectedIndex > 0)
                                    lngCountryID = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCountry, cmbCountry.SelectedIndex));

                                if (cmbDDSection.Text == "194N")
                                    dblAmount = Convert.ToDouble(txtAmountOfCashWithdrawlOneCrore.Text);
                                else
                                    dblAmount = 0;

                                if (cmbDDSection.Text == "194NC")
                                {
                                    dblAmount194NC = Convert.ToDouble(txtAmount194NCForm26Q27Q.Text);
                                }
                                else
                                {
                                    dblAmount194NC = 0;
                                }

                                if (cmbDDSection.Text == "194NF")
                                {
                                    if (rbn194N20L1Cr.Checked == true)
                                        dblAmount194NFUpto1Cr = Convert.ToDouble(txtDeducteeAmountOfPayment.Text);
                                    else if (rbn194NGreater1Cr.Checked == true)
                                        dblAmount194NFGreater1Cr = Convert.ToDouble(txtDeducteeAmountOfPayment.Text);
                                }
                                else
                                {
                                    dblAmount194NFUpto1Cr = 0;
                                    dblAmount194NFGreater1Cr = 0;
                                }

                                if (cmbDDSection.Text == "194N-FT")
                                {
                                    if (rbn194NFT20L3Cr.Checked == true)
                                        dblAmountNFTUpto3Cr = Convert.ToDouble(txtDeducteeAmountOfPayment.Text);
                                    else if (rbn194NFTExcess3Cr.Checked == true)
                                        dblAmountNFTExcess3Cr = Convert.ToDouble(txtDeducteeAmountOfPayment.Text);
                                }
                                else
                                {
                                    dblAmountNFTUpto3Cr = 0;
                                    dblAmountNFTExcess3Cr = 0;
                                }

                            }
                            else if (strFormNo == "26Q")
                            {
                                // The 26Q section amounts follow the same rules as 27Q, without
                                // the 27Q-only IDs.
                                if (cmbDDSection.Text == "194N")
                                    dblAmount = Convert.ToDouble(txtAmountOfCashWithdrawlOneCrore.Text);
                                else
                                    dblAmount = 0;

                                if (cmbDDSection.Text == "194NC")
                                {
                                    dblAmount194NC = Convert.ToDouble(txtAmount194NCForm26Q27Q.Text);
                                }
                                else
                                {
                                    dblAmount194NC = 0;
                                }

                                if (cmbDDSection.Text == "194NF")
                                {
                                    if (rbn194N20L1Cr.Checked == true)
                                        dblAmount194NFUpto1Cr = Convert.ToDouble(txtDeducteeAmountOfPayment.Text);
                                    else if (rbn194NGreater1Cr.Checked == true)
                                        dblAmount194NFGreater1Cr = Convert.ToDouble(txtDeducteeAmountOfPayment.Text);
                                }
                                else
                                {
                                    dblAmount194NFUpto1Cr = 0;
                                    dblAmount194NFGreater1Cr = 0;
                                }

                                if (cmbDDSection.Text == "194N-FT")
                                {
                                    if (rbn194NFT20L3Cr.Checked == true)
                                        dblAmountNFTUpto3Cr = Convert.ToDouble(txtDeducteeAmountOfPayment.Text);
                                    else if (rbn194NFTExcess3Cr.Checked == true)
                                        dblAmountNFTExcess3Cr = Convert.ToDouble(txtDeducteeAmountOfPayment.Text);
                                }
                                else
                                {
                                    dblAmountNFTUpto3Cr = 0;
                                    dblAmountNFTExcess3Cr = 0;
                                }
                            }

                            // The 27EQ clause challan number and date again depend on an F or G
                            // first letter in the remark text; otherwise they are an empty number
                            // and NULL.
                            if (strFormNo == "27EQ")
                            {
                                if (cmbRemarks.Text.Substring(0, 1) == "F" || cmbRemarks.Text.Substring(0, 1) == "G")
                                {
                                    strChallanID = txtForm27EQChallanNo.Text;
                                    strChallanDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskForm27EQDateOfPayment.Text) + cmnService.J_DateOperator();
                                }
                                else
                                {
                                    strChallanID = "";
                                    strChallanDate = "NULL";
                                }
                            }

                            // The 115BAC flag maps the same way as in add: Yes is 1, No is 2, and
                            // anything else is 0.
                            if (strFormNo == "27Q" || strFormNo == "27EQ")
                            {
                                if (cmbOptingOutOf115BAC.Text == "Yes")
                                    lngOptingOutIndicator = 1;
                                else if (cmbOptingOutOf115BAC.Text == "No")
                                    lngOptingOutIndicator = 2;
                            }

                            // Updates the row keyed by lngDeducteeDetailID in place. CHALLAN_ID,
                            // BASIC_INFO_ID and SL_NO are not in the SET list, so the row stays on
                            // its challan and keeps its serial. Contact values come from the
                            // captured locals. DEDUCTEE_CODE is set from the combo for every form,
                            // even when the combo is hidden.
                            strSQL = "UPDATE TRN_DEDUCTEE_DETAILS SET " +
                                        "PARTY_ID             =  " + lngDeducteeID + "," +
                                        "PAYMENT_DATE         =  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskDeducteeDate) + cmnService.J_DateOperator() + "," +
                                        "DEDUCTED_DATE        =  " + strDeductedDate + "," +
                                        "PAYMENT_AMOUNT       =  " + cmnService.J_ReturnDoubleValue(txtDeducteeAmountOfPayment.Text) + "," +
                                        "RATE                 =  " + cmnService.J_ReturnDoubleValue(txtDeducteeRate.Text) + "," +
                                        "TAX_AMOUNT           =  " + cmnService.J_ReturnDoubleValue(txtDeducteeIncometax.Text) + "," +
                                        "SURCHARGE_AMOUNT     =  " + cmnService.J_ReturnDoubleValue(txtDeducteeSurcharge.Text) + "," +
                                        "CESS_AMOUNT          =  " + cmnService.J_ReturnDoubleValue(txtDeducteeCess.Text) + "," +
                                        "TOTAL_AMOUNT         =  " + cmnService.J_ReturnDoubleValue(txtDeducteeTotal.Text) + "," +
                                        "TAX_DEPOSITED_AMOUNT =  " + cmnService.J_ReturnDoubleValue(txtDeducteeTaxDeposited.Text) + "," +
                                        "NON_DEDUCTION_FLAG   = '" + cmnService.J_ReplaceQuote(strNonDeducFlag) + "'," +
                                        "TOT_VALUE_PURCHASE   =  " + cmnService.J_ReturnDoubleValue(txtTotalValueOfPurchase.Text) + "," +
                                        "CASH_BOOK_ENTRY      =  " + lngCashBookEntryID + "," +
                                        "REASON_ID            =  " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbRemarks, cmbRemarks.SelectedIndex)) + "," +
                                        "SECTION_ID           =  " + lngSectionID + "," +
                                        "CERTIFICATE_NO       ='" + cmnService.J_ReplaceQuote(txtCertificateNo.Text.Trim()) + "'," +
                                        "GROSSING_UP_INDICATOR ='" + cmnService.J_ReplaceQuote(strGrossingUpIndicator) + "'," +
                                        "REMITTANCE_ID        = " + lngRemittanceID + "," +
                                        "TDS_APPLICABILITY_ID = " + lngTDSType + "," +
                                        "COUNTRY_ID           = " + lngCountryID + "," +
                                        "UNIQUE_ACKN          ='" + cmnService.J_ReplaceQuote(txtUniqueAckn.Text.Trim()) + "'," +
                                        "PARTY_PAN            ='" + cmnService.J_ReplaceQuote(txtDeducteePAN.Text.Trim()) + "'," +
                                        "PARTY_NAME           ='" + cmnService.J_ReplaceQuote(txtDeducteeName.Text.Trim()) + "', " +
                                        " EMAIL                ='" + cmnService.J_ReplaceQuote(strF27QEmail) + "', " +
                                        " MOBILE_NO            ='" + cmnService.J_ReplaceQuote(strF27QContactNo) + "', " +
                                        " DEDUCTEE_ADDRESS     ='" + cmnService.J_ReplaceQuote(strF27QDeducteeAddress) + "', " +
                                        " DEDUCTEE_TAX_ID      ='" + cmnService.J_ReplaceQuote(strF27QTaxIdentificationNumber) + "', " +
                                        " REFERENCE_NO         ='" + cmnService.J_ReplaceQuote(txtRefernceNo.Text.Trim()) + "', " +
                                        " NON_RESIDENT         ='" + strNonResident + "', " +
                                        " PERMANENT_ESTABLISHMENT      ='" + strPermanentEstablishment + "', " +
                                        " SEC194N_EXCESS_1CRORE_AMOUNT = " + dblAmount + ", " +
                                        " EMPLOYEE_SERIAL_NO           ='" + cmnService.J_ReplaceQuote(txtEmpRefNo.Text.Trim()) + "', " +
                                        " SEC194N_20LAKH_1CRORE_PAYMENT_AMOUNT   = " + dblAmount194NFUpto1Cr + ", " +
                                        " SEC194N_GREATER_1CRORE_PAYMENT_AMOUNT  = " + dblAmount194NFGreater1Cr + ", " +
                                        " TDS_CLAUSE_CHALLAN_NO        = '" + cmnService.J_ReplaceQuote(strChallanID) + "', " +
                                        " TDS_CLAUSE_PAYMENT_DATE      = " + strChallanDate + ", " +
                                        " SEC194NC_EXCESS_3CRORE       = " + Convert.ToDouble(dblAmount194NC) + ", " +
                                        " SEC194NFT_20L_3CRORE         = " + Convert.ToDouble(dblAmountNFTUpto3Cr) + ", " +
                                        " SEC194NFT_EXCESS_3CRORE      = " + Convert.ToDouble(dblAmountNFTExcess3Cr) + ", " +
                                        " SECTION_115BAC_FLAG          = " + lngOptingOutIndicator + ", " +
                                        " DEDUCTEE_CODE                = '" + cmnService.J_ReplaceQuote((cmbDeducteeCode.Text.Trim()).Substring(0, 2)) + "' " +
                                        "      WHERE  DEDUCTEE_DETAIL_ID           = " + lngDeducteeDetailID + "";
                            // A failed update rolls back everything this save did, including any
                            // new party or code write-back.
                            if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                            {
                                cmbSection.Select();
                                dmlService.J_Rollback();
                                return;
                            }
                            // The challan's control totals are adjusted by the same delta rule as
                            // in add: new box minus Old box. For example, changing tax deposited
                            // from 500 to 450 adds 450 - 500, which lowers CTRL_TOT_TAX by 50.
                            // Orphan rows skip this step.
                            if (OrphanEntry == 0)
                            {
                                strSQL = "UPDATE TRN_CHALLAN SET " +
                                            "CTRL_TDS = CTRL_TDS + " + cmnService.J_ReturnDoubleValue(txtDeducteeIncometax.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeIncometax.Text) +
                                            "      WHERE  CHALLAN_ID   = " + lngChallanID;
                                if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                                {
                                    cmbSection.Select();
                                    dmlService.J_Rollback();
                                    return;
                                }
                                strSQL = "UPDATE TRN_CHALLAN SET " +
                                            "CTRL_SURCHARGE = CTRL_SURCHARGE + " + cmnService.J_ReturnDoubleValue(txtDeducteeSurcharge.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeSurcharge.Text) +
                                            "      WHERE  CHALLAN_ID   = " + lngChallanID;
                                if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                                {
                                    cmbSection.Select();
                                    dmlService.J_Rollback();
                                    return;
                                }
                                strSQL = "UPDATE TRN_CHALLAN SET " +
                                            "CTRL_EDU_CESS = CTRL_EDU_CESS + " + cmnService.J_ReturnDoubleValue(txtDeducteeCess.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeCess.Text) +
                                            "      WHERE  CHALLAN_ID   = " + lngChallanID;
                                if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                                {
                                    cmbSection.Select();
                                    dmlService.J_Rollback();
                                    return;
                                }
                                strSQL = "UPDATE TRN_CHALLAN SET " +
                                            "CTRL_TOT = CTRL_TOT + " + cmnService.J_ReturnDoubleValue(txtDeducteeTotal.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeTotal.Text) +
                                            "      WHERE  CHALLAN_ID   = " + lngChallanID;
                                if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                                {
                                    cmbSection.Select();
                                    dmlService.J_Rollback();
                                    return;
                                }
                                // This statement keeps CTRL_TOT_TAX equal to the sum the challan
                                // edit check relies on.
                                strSQL = "UPDATE TRN_CHALLAN SET " +
                                            "CTRL_TOT_TAX = CTRL_TOT_TAX + " + cmnService.J_ReturnDoubleValue(txtDeducteeTaxDeposited.Text) + " - " + cmnService.J_ReturnDoubleValue(txtOldDeducteeTaxDeposited.Text) +
                                            "      WHERE  CHALLAN_ID = " + lngChallanID;
                                if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                                {
                                    cmbSection.Select();
                                    dmlService.J_Rollback();
                                    return;
                                }
                            }
                            // The last-worked marker and the commit come only after all five
                            // control updates succeed.
                            TdsMan.T_UpdateLastWorked(dmlService.J_pCommand, Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), cmbQuarter.Text, strFormNo, Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex));
                            dmlService.J_Commit();

                            cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "  Data Saved");

                            ClearControls();

                            // Returns to Add Mode and re-enables the edit, delete, search and
                            // refresh buttons. BackgroundColorChangeDeductee then restyles the
                            // deductee controls for that mode.
                            lblMode.Text = "Add Mode";
                            lblMode.ForeColor = Color.GreenYellow;

                            BtnEdit.Enabled = true;
                            BtnEdit.BackColor = Color.Lavender;
                            BtnDelete.Enabled = true;
                            BtnDelete.BackColor = Color.Lavender;
                            BtnSearch.Enabled = true;
                            BtnSearch.BackColor = Color.Lavender;
                            BtnRefresh.Enabled = true;
                            BtnRefresh.BackColor = Color.Lavender;
                            BackgroundColorChangeDeductee(lblMode.Text);

                            // The next serial and displayed total are recomputed the same way as
                            // after a deductee add, for either a challan-linked row or an orphan
                            // row.
                            if (OrphanEntry == 0)
                            {
                                txtDeducteeSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", "CHALLAN_ID = " + lngChallanID) + 1);
                                txtViewDeducteeTotalTaxDeposited.Text = "0.00";
                                txtViewDeducteeTotalTaxDeposited.Text = string.Format("{0:0.00}", Convert.ToDouble(dmlService.J_ExecSqlReturnScalar("SELECT SUM(CTRL_TOT_TAX) AS CTRL_TOT_TAX FROM TRN_CHALLAN WHERE CHALLAN_ID = " + lngChallanID)));
                            }
                            else if (OrphanEntry == 1)
                            {
                                txtDeducteeSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", " CHALLAN_ID = 0 AND BASIC_INFO_ID = " + lngBasicInfoID) + 1);
                                txtViewDeducteeTotalTaxDeposited.Text = "0.00";
                                txtViewDeducteeTotalTaxDeposited.Text = string.Format("{0:0.00}", Convert.ToDouble(string.IsNullOrEmpty(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SUM(TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID = 0 AND BASIC_INFO_ID = " + lngBasicInfoID))) == true ? "0" : Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SUM(TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID = 0 AND BASIC_INFO_ID = " + lngBasicInfoID))));
                            }

                            // The grid is reloaded and positioned on the edited row, and focus
                            // goes to the name box.
                            LoadDeducteeGrid(lngChallanID, lngBasicInfoID);
                            dmlService.J_setGridPosition(ref dgcViewDeductee, dsetGridClone, lngDeducteeDetailID);
                            txtDeducteeName.Select();
                        }
                        break;
                    case "Delete Mode":
                        // In Delete Mode, strChallanNo holds the confirmation prompt text rather
                        // than a challan number.
                        strChallanNo = "";
                        if (lblSearchMode.Text == "Challan Details")
                        {
                            // If the grid has no current row index, a message is shown and, when a
                            // dataset is loaded, the last challan is re-selected. A non-positive
                            // lngChallanID means no challan is chosen, so the form returns to Add
                            // Mode without deleting.
                            if (dgcViewChallan.CurrentRow.Index < 0)
                            {
                                cmnService.J_UserMessage("Record not found");
                                if (dsetGridClone == null)
                                    return;
                                else
                                    dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, lngChallanID);
                                return;
                            }
                            else if (lngChallanID <= 0)
                            {
                                cmnService.J_UserMessage("No Challan Selected ", MessageBoxIcon.Warning);
                                lblMode.Text = "Add Mode";
                                cmbSection.Select();
                                return;
                            }

                            // The challan's deductee rows are counted first so the prompt can warn
                            // that they will be deleted too. For example, 3 rows gives a message
                            // naming [3] records.
                            strSQL = "SELECT COUNT(*) FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID = " + lngChallanID + "";
                            long lngDeducteeCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
                            if (lngDeducteeCount > 0)
                            {
                                strChallanNo = "The Challan selected contains [" + lngDeducteeCount + "]  nos. Deductee Detail records.Please note that if this Challan is deleted all the corresponding Deductee Detail records will also be deleted.Proceed Deletion?";
                            }
                            else
                            {
                                strChallanNo = "Proceed Deletion?";
                            }

                            // Answering No leaves the data untouched and only resets the mode
                            // label.
                            if (cmnService.J_UserMessage(strChallanNo, MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                lblMode.Text = "Add Mode";
                                return;
                            }
                            dmlService.J_BeginTransaction();
                            // Child rows are removed before the challan within the same
                            // transaction. A later failure therefore restores both the children
                            // and the challan.
                            if (lngDeducteeCount > 0)
                            {
                                strSQL = "DELETE FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID =  " + lngChallanID + "";
                                if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                                {
                                    lblMode.Text = "Add Mode";
                                    dmlService.J_Rollback();
                                    return;
                                }
                            }

                            // The challan's SL_NO is read before its row is deleted, because
                            // afterwards there is nothing to read. T_UpdateSrlNo receives that
                            // number, the return ID and Updt_SrlNo.ChlnSrlNo. A false result rolls
                            // back everything, including the deductee deletes.
                            if (!TdsMan.T_UpdateSrlNo(dmlService.J_pCommand, cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, "SELECT SL_NO FROM TRN_CHALLAN WHERE  CHALLAN_ID = " + lngChallanID))), lngBasicInfoID, Updt_SrlNo.ChlnSrlNo))
                            {
                                dmlService.J_Rollback();
                                return;
                            }

                            // The challan row itself is deleted last, and the commit follows only
                            // if it succeeds.
                            strSQL = "DELETE FROM TRN_CHALLAN WHERE CHALLAN_ID = " + lngChallanID + "";
                            if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                            {
                                lblMode.Text = "Add Mode";
                                dmlService.J_Rollback();
                                return;
                            }
                            dmlService.J_Commit();

                            cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "  Data deleted");

                            // The grid is rebuilt from strQuery, ordered by strOrderBy, using the
                            // strMatrix layout. A null dataset ends the method at this point.
                            strSQL = strQuery + " ORDER BY " + strOrderBy;
                            if (dsetGridClone != null)
                                dsetGridClone.Clear();
                            dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewChallan, strSQL, strMatrix);
                            if (dsetGridClone == null)
                                return;
                            // lngChallanID moves to the highest remaining challan of the return. A
                            // 0 means none are left, so the deductee entry button is disabled and
                            // greyed.
                            lngChallanID = dmlService.J_ReturnMaxValue("TRN_CHALLAN", "CHALLAN_ID", "BASIC_INFO_ID = " + lngBasicInfoID);
                            if (lngChallanID == 0)
                            {
                                btnChallanDeducteeEntry.Enabled = false;
                                btnChallanDeducteeEntry.BackColor = Color.LightGray;
                            }
                            dmlService.J_setGridPosition(ref dgcViewChallan, dsetGridClone, lngChallanID);

                            lblMode.Text = "Add Mode";

                            // The next challan serial is the highest remaining SL_NO plus one,
                            // giving 1 when the return is empty.
                            txtChallanSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_CHALLAN", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID) + 1);
                        }
                        else if (lblSearchMode.Text == "Deductee Details")
                        {
                            // If the deductee grid has no current row index, a message is shown
                            // and, when a dataset is loaded, the grid is re-positioned on
                            // lngDeducteeDetailID before returning.
                            if (dgcViewDeductee.CurrentRow.Index < 0)
                            {
                                cmnService.J_UserMessage("Record not found");
                                if (dsetGridClone == null)
                                    return;
                                else
                                    dmlService.J_setGridPosition(ref dgcViewDeductee, dsetGridClone, lngDeducteeDetailID);
                                return;
                            }

                            // The prompt uses the Hand icon. Answering No resets the mode and
                            // deletes nothing.
                            if (cmnService.J_UserMessage("Proceed Deletion?", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No)
                            {
                                lblMode.Text = "Add Mode";
                                return;
                            }
                            dmlService.J_BeginTransaction();

                            // For challan-linked rows, each stored amount is read back on the
                            // transaction's command and subtracted from its control column,
                            // undoing what add and edit applied. The key is the same lngDeducteeID
                            // used by the serial update and the DELETE below. For example,
                            // TAX_AMOUNT 300 lowers CTRL_TDS by 300. Orphan rows have no challan
                            // totals to adjust.
                            if (OrphanEntry == 0)
                            {
                                dblCtrlTotal = cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, "SELECT TAX_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE DEDUCTEE_DETAIL_ID =  " + lngDeducteeID)));
                                strSQL = "UPDATE TRN_CHALLAN SET " +
                                         "CTRL_TDS = CTRL_TDS - " + dblCtrlTotal + "" +
                                          "      WHERE  CHALLAN_ID   = " + lngChallanID;
                                if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                                {
                                    txtDeducteeName.Select();
                                    dmlService.J_Rollback();
                                    return;
                                }

                                // Surcharge is reversed from CTRL_SURCHARGE the same way, with the
                                // stored value re-read into dblCtrlTotal first.
                                dblCtrlTotal = cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, "SELECT SURCHARGE_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE DEDUCTEE_DETAIL_ID =  " + lngDeducteeID)));
                                strSQL = "UPDATE TRN_CHALLAN SET " +
                                         "CTRL_SURCHARGE = CTRL_SURCHARGE - " + dblCtrlTotal + "" +
                                          "      WHERE  CHALLAN_ID   = " + lngChallanID;
                                if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                                {
                                    txtDeducteeName.Select();
                                    dmlService.J_Rollback();
                                    return;
                                }

                                // The cess amount is reversed from CTRL_EDU_CESS.
                                dblCtrlTotal = cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, "SELECT CESS_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE DEDUCTEE_DETAIL_ID =  " + lngDeducteeID)));
                                strSQL = "UPDATE TRN_CHALLAN SET " +
                                         "CTRL_EDU_CESS = CTRL_EDU_CESS - " + dblCtrlTotal + "" +
                                          "      WHERE  CHALLAN_ID   = " + lngChallanID;
                                if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                                {
                                    txtDeducteeName.Select();
                                    dmlService.J_Rollback();
                                    return;
                                }

                                // The row total is reversed from CTRL_TOT.
                                dblCtrlTotal = cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, "SELECT TOTAL_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE DEDUCTEE_DETAIL_ID =  " + lngDeducteeID)));
                                strSQL = "UPDATE TRN_CHALLAN SET " +
                                         "CTRL_TOT = CTRL_TOT - " + dblCtrlTotal + "" +
                                          "      WHERE  CHALLAN_ID   = " + lngChallanID;
                                if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                                {
                                    txtDeducteeName.Select();
                                    dmlService.J_Rollback();
                                    return;
                                }

                                // Tax deposited is reversed from CTRL_TOT_TAX, keeping the challan
                                // edit check consistent with the rows that remain.
                                dblCtrlTotal = cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, "SELECT TAX_DEPOSITED_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE DEDUCTEE_DETAIL_ID =  " + lngDeducteeID)));
                                strSQL = "UPDATE TRN_CHALLAN SET " +
                                         "CTRL_TOT_TAX = CTRL_TOT_TAX - " + dblCtrlTotal + "" +
                                          "      WHERE  CHALLAN_ID = " + lngChallanID;
                                if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                                {
                                    txtDeducteeName.Select();
                                    dmlService.J_Rollback();
                                    return;
                                }
                            }
                            // The row's SL_NO is read before the delete and passed to
                            // T_UpdateSrlNo with lngChallanID and Updt_SrlNo.DeducteeSrlNo. A
                            // false result rolls back the control-total changes as well.
                            if (!TdsMan.T_UpdateSrlNo(dmlService.J_pCommand, cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, "SELECT SL_NO FROM TRN_DEDUCTEE_DETAILS WHERE DEDUCTEE_DETAIL_ID = " + lngDeducteeID))), lngChallanID, Updt_SrlNo.DeducteeSrlNo))
                            {
                                dmlService.J_Rollback();
                                return;
                            }

                            // The detail row is deleted last, and the commit follows only when
                            // every step above has succeeded.
                            strSQL = "DELETE FROM TRN_DEDUCTEE_DETAILS WHERE DEDUCTEE_DETAIL_ID =  " + lngDeducteeID + "";
                            if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                            {
                                lblMode.Text = "Add Mode";
                                dmlService.J_Rollback();
                                return;
                            }
                            dmlService.J_Commit();

                            cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "  Data deleted");

                            // The deductee grid is rebuilt from strQuery and strOrderBy. A null
                            // dataset returns before the mode and totals are reset.
                            strSQL = strQuery + " ORDER BY " + strOrderBy;
                            if (dsetGridClone != null)
                                dsetGridClone.Clear();
                            dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewDeductee, strSQL, strMatrix);
                            if (dsetGridClone == null)
                                return;

                            // The grid is positioned using the current lngDeducteeDetailID before
                            // that field is recomputed below.
                            dmlService.J_setGridPosition(ref dgcViewDeductee, dsetGridClone, lngDeducteeDetailID);
                            lblMode.Text = "Add Mode";

                            // lngDeducteeDetailID becomes the highest remaining detail ID: within
                            // the challan for linked rows, or among the return's CHALLAN_ID 0 rows
                            // for orphans. The next serial and displayed total are refreshed by
                            // the same rules used after a save.
                            if (OrphanEntry == 0)
                            {
                                lngDeducteeDetailID = dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "DEDUCTEE_DETAIL_ID", " CHALLAN_ID = " + lngChallanID + "");

                                txtDeducteeSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", "CHALLAN_ID = " + lngChallanID) + 1);
                                txtViewDeducteeTotalTaxDeposited.Text = string.Format("{0:0.00}", Convert.ToDouble(dmlService.J_ExecSqlReturnScalar("SELECT SUM(CTRL_TOT_TAX) AS CTRL_TOT_TAX FROM TRN_CHALLAN WHERE CHALLAN_ID = " + lngChallanID)));
                            }
                            else if (OrphanEntry == 1)
                            {
                                lngDeducteeDetailID = dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "DEDUCTEE_DETAIL_ID", " CHALLAN_ID = 0 AND BASIC_INFO_ID = " + lngBasicInfoID + "");

                                txtDeducteeSrlNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_DEDUCTEE_DETAILS", "SL_NO", "CHALLAN_ID = 0 AND BASIC_INFO_ID = " + lngBasicInfoID) + 1);
                                // For orphans an empty SUM again becomes 0 before formatting, so a
                                // return with no orphan rows left shows 0.00.
                                txtViewDeducteeTotalTaxDeposited.Text = string.Format("{0:0.00}", Convert.ToDouble(string.IsNullOrEmpty(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SUM(TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID = 0 AND BASIC_INFO_ID = " + lngBasicInfoID))) == true ? "0" : Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SUM(TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID = 0 AND BASIC_INFO_ID = " + lngBasicInfoID))));
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Reached from any step in any mode. A rollback is attempted and the exception
                // text is shown to the user; nothing is rethrown.
                dmlService.J_Rollback();
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
