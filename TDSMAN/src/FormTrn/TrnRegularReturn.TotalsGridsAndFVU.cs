/*
 * Handles the totals, the challan and deductee grids and the File Validation Utility run for a
 * regular TDS return form. The Calc methods sum or derive amounts from text boxes and write them
 * back as two-decimal text, so each one reads whatever the others have already written. The grid
 * loaders build SQL from the deductor type, financial year, form number and strEmpDed, keep it in
 * the shared strQuery, strOrderBy and strSQL fields, and fill a grid through dmlService, replacing
 * the shared dsetGridClone each time. ValidateTextFile checks the utility and input files, gets a
 * CSI file by portal download or by browsing, makes the company name in the text file match the
 * one in the CSI file, then writes and runs a batch file that calls the utility and waits for it.
 * DownloadCSIFile1 is a separate routine that fetches a CSI file from a web query into the text
 * file's folder.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Data.SqlClient;

using System.Net.Http;
using Newtonsoft.Json;
using TDSMAN;
using TDSMAN.Classes;
using TDSMAN.FormGen;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Compatibility.VB6;
using CrystalDecisions.CrystalReports.Engine;

namespace TDSMAN.FormTrn
{
	public partial class TrnRegularReturn : GenForm
	{
        /// <summary>
        /// Sums the six challan amount boxes into the total tax box. Each box goes through
        /// J_ReturnDoubleValue before it is added, so the sum is built from numbers and not from
        /// text; for example 1000 + 0 + 40 + 25 + 0 + 200 is written as "1265.00".
        /// </summary>
        private void CalcChallanTotTax()
        {
            this.txtTotalTax.Text = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(txtTDS.Text) 
                                                            + cmnService.J_ReturnDoubleValue(txtSurcharge.Text) 
                                                            + cmnService.J_ReturnDoubleValue(txtEducationCess.Text) 
                                                            + cmnService.J_ReturnDoubleValue(txtInterests.Text) 
                                                            + cmnService.J_ReturnDoubleValue(txtOthers.Text) 
                                                            + cmnService.J_ReturnDoubleValue(txtFee.Text));
        }

        /// <summary>
        /// Sums income tax, surcharge and cess for one deductee row. The tax-deposited box is then
        /// filled from the total box just written, so it always ends up equal to the total.
        /// </summary>
        private void CalcDeducteeTotTax()
        {
            this.txtDeducteeTotal.Text           = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(txtDeducteeIncometax.Text) 
                                                                           + cmnService.J_ReturnDoubleValue(txtDeducteeSurcharge.Text) 
                                                                           + cmnService.J_ReturnDoubleValue(txtDeducteeCess.Text));
            // Reads back the "0.00" text written on the line above, so this must stay after the
            // total is set or it would copy the old total.
            this.txtDeducteeTaxDeposited.Text    = string.Format("{0:0.00}", cmnService.J_ReturnDoubleValue(txtDeducteeTotal.Text));
        }

        /// <summary>
        /// Works out deductee income tax as payment amount times rate divided by 100. The global
        /// round-off setting chooses between whole units and two decimals, both rounding midpoints
        /// away from zero; for example 12345 at rate 2 gives 246.9, written as "247.00" with the
        /// setting on and "246.90" with it off.
        /// </summary>
        private void CalcDeducteeTax() 
        {
            if (TDSMAN.Classes.TDSMAN.T_ROUND_OFF_TAXABLE_AMOUNT_26Q_27Q_27EQ)
                this.txtDeducteeIncometax.Text = string.Format("{0:0.00}", Math.Round(cmnService.J_ReturnDoubleValue(cmnService.J_ReturnDoubleValue(txtDeducteeAmountOfPayment.Text) 
                                                                                                         * (cmnService.J_ReturnDoubleValue(txtDeducteeRate.Text) / 100)), 0, MidpointRounding.AwayFromZero));
            else
                this.txtDeducteeIncometax.Text = string.Format("{0:0.00}", Math.Round(cmnService.J_ReturnDoubleValue(cmnService.J_ReturnDoubleValue(txtDeducteeAmountOfPayment.Text) 
                                                                                                         * (cmnService.J_ReturnDoubleValue(txtDeducteeRate.Text) / 100)), 2, MidpointRounding.AwayFromZero));
        }

		/// <summary>
		/// Fills the challan grid with every challan of one return, ordered by serial number. The
		/// second overload with sender and event arguments builds the same query and differs only
		/// in some column settings.
		/// </summary>
		private void LoadChallanGrid(long BasicInfoID) 
		{
			string strColTitleName = "";
			string strColCtName    = "";

			// The first letter of the deductor type chooses the titles; "A" or "S" gets the
			// combined BSR/24G and challan/transfer voucher titles. The deductor type text must
			// not be empty, because Substring(0, 1) throws on an empty string.
			if (txtDeductorType.Text.Substring(0, 1) == "A" || txtDeductorType.Text.Substring(0, 1) == "S")
			{
				strColTitleName = "BSR/24G No.";
				strColCtName = "Challan/Trf Vch No.";
			}
			else
			{
				strColTitleName = "BSR Code";
				strColCtName = "Challan No.";
			}

			string strB;
			// The item data of the selected financial year sets the Section entry: "70" below 9,
			// otherwise "0", the same value that the ChallanID entry uses.
			if (System.Convert.ToInt32(Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) < 9) 
				strB = "70"; 
			else 
				strB = "0";

			// One row per column in SELECT order; J_ShowDataInGrid reads the settings, so the rows
			// must stay in the same order as the query columns.
			string[,] arrFields = {
				{"ChallanID",     "0", "",            "",      "", "F", ""},
				{"Sl",        "40", "",            "",      "", "",  ""},
				{"Section",    strB, "S",           "",      "", "F", ""},
				{strColCtName,"95", "S", "", "", "", "T"},
				{"Deposit Dt","80", "dd/MM/yyyy", "",      "", "",  "T"},
				{strColTitleName,    "80", "S",           "",      "", "",  "T"},
				{"Tax",       "100",   "0.00",        "R",     "", "",  "T"},
				{"Deductee Total",        "100",    "0.00",        "R", "", "",  "T"},
				{"Difference .",        "100",    "0.00",        "R", "", "",  "T"}
			};

            // Each row pairs a condition on CHALLAN_NO or TRANSFER_VOUCHER_NO being empty with the
            // column to show in that case. J_SQLDBFormat turns the rows into one Case_End
            // expression, which gives a single challan/voucher number column.
            string[,] strSqlNullValueChkColName = { { "TRN_CHALLAN.CHALLAN_NO = ''",          "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" },
                                                    { "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO",          "F" } };
            // Same pattern for tax. Both rows subtract allocated interest and others from TOT_TAX,
            // and the voucher-empty row subtracts LATE_FEE as well. For example TOT_TAX 1265,
            // interest 25, others 0 and late fee 200 give 1040.
            string[,] strSqlNullValueChk = { { "TRN_CHALLAN.CHALLAN_NO = ''",          "F", "TRN_CHALLAN.TOT_TAX - TRN_CHALLAN.INTEREST_ALLOCATED - TRN_CHALLAN.OTHERS_ALLOCATED", "F" },
                                             { "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.TOT_TAX - TRN_CHALLAN.INTEREST_ALLOCATED - TRN_CHALLAN.OTHERS_ALLOCATED- TRN_CHALLAN.LATE_FEE", "F" } };

			this.strOrderBy = "TRN_CHALLAN.SL_NO ";
			// DIFF repeats the tax expression minus CTRL_TOT_TAX, so with the example above and a
			// deductee total of 1040 the difference column shows 0. The LEFT JOIN keeps challans
			// whose section has no MST_SECTION row, and those rows show an empty section.
			this.strQuery   = "SELECT TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID," + 
                            "       TRN_CHALLAN.SL_NO               AS SL_NO," +
                            "       MST_SECTION.SECTION_NO          AS SECTION_NO," + 
                            "       " + cmnService.J_SQLDBFormat(strSqlNullValueChkColName, J_SQLColFormat.Case_End) + " AS CHALLAN_TRF_NO," + 
                            "       TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE," + 
                            "       TRN_CHALLAN.BSR_CODE            AS BSR_CODE," + 
                            "       " +  cmnService.J_SQLDBFormat(strSqlNullValueChk, J_SQLColFormat.Case_End) + " AS TOT_TAX," +
                            "       TRN_CHALLAN.CTRL_TOT_TAX        AS DEDUCTEE_TOTAL," +
                            "       (" + cmnService.J_SQLDBFormat(strSqlNullValueChk, J_SQLColFormat.Case_End) + " - TRN_CHALLAN.CTRL_TOT_TAX) as DIFF" +
                            " FROM  (TRN_CHALLAN LEFT JOIN MST_SECTION" + 
                            "        ON  TRN_CHALLAN.SECTION_ID    = MST_SECTION.SECTION_ID)" +
                            "WHERE  TRN_CHALLAN.BASIC_INFO_ID = " + BasicInfoID + " ";


			// strQuery and strOrderBy are form fields shared with the other loaders, so strSQL
			// reflects whichever grid was loaded last.
			this.strSQL = this.strQuery + "ORDER BY " + this.strOrderBy;
			// The old data set is cleared before the new one replaces it. The deductee loaders use
			// the same field, so loading either grid replaces the other's data set.
			if (this.dsetGridClone != null) 
				this.dsetGridClone.Clear();
			this.dsetGridClone = this.dmlService.J_ShowDataInGrid(ref this.dgcViewChallan, this.strSQL, arrFields);
		}

        /// <summary>
        /// Does the same work as the two-argument overload, but the Sl column also gets "T" and the
        /// Section column gets "Right" in its fourth setting.
        /// </summary>
        private void LoadChallanGrid(long BasicInfoID, object sender, System.EventArgs e) 
        {
			string strColTitleName = "";
			string strColCtName    = "";

			if (txtDeductorType.Text.Substring(0, 1) == "A" || txtDeductorType.Text.Substring(0, 1) == "S")
			{
				strColTitleName = "BSR/24G No.";
				strColCtName    = "Challan/Trf Vch No.";
			}
			else
			{
				strColTitleName = "BSR Code";
				strColCtName    = "Challan No.";
			}

	   		string strB;
			// Uses the same financial-year rule as the other overload.
			if (System.Convert.ToInt32(Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)) < 9) 
				strB = "70"; 
			else 
				strB = "0";

			string[,] arrFields = {
				{"ChallanID",     "0", "",            "",      "", "F", ""},
				{"Sl",        "40", "",            "",      "", "",  "T"},
				{"Section",    strB,  "",           "Right", "", "F", "T"},
				{strColCtName,"95",  "S",           "",      "", "",  "T"},
				{"Deposit Dt","80",  "dd/MM/yyyy",  "",      "", "",  "T"},
				{strColTitleName,    "80",  "S",  "",      "", "",  "T"},
				{"Tax",       "100", "0.00",        "R",     "", "",  "T"},
				{"Deductee Total",        "100",    "0.00", "R", "", "", "T"},
				{"Difference .",        "100",    "0.00", "R", "", "", "T"}
			};

            // Uses the same CASE row pairs as the other overload, so the challan number and tax
            // columns read alike in both.
            string[,] strSqlNullValueChkColName = { { "TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" },
                                                    { "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.CHALLAN_NO", "F" } };
            string[,] strSqlNullValueChk = { { "TRN_CHALLAN.CHALLAN_NO = ''", "F", "TRN_CHALLAN.TOT_TAX - TRN_CHALLAN.INTEREST_ALLOCATED - TRN_CHALLAN.OTHERS_ALLOCATED", "F" },
                                             { "TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", "TRN_CHALLAN.TOT_TAX - TRN_CHALLAN.INTEREST_ALLOCATED - TRN_CHALLAN.OTHERS_ALLOCATED- TRN_CHALLAN.LATE_FEE", "F" } };

			this.strOrderBy = "TRN_CHALLAN.SL_NO ";
			// Apart from the column settings, this query is the same as in the two-argument
			// overload, including DIFF as net tax minus CTRL_TOT_TAX.
			this.strQuery   = "SELECT TRN_CHALLAN.CHALLAN_ID          AS CHALLAN_ID," + 
                              "       TRN_CHALLAN.SL_NO               AS SL_NO," +
                              "       MST_SECTION.SECTION_NO          AS SECTION_NO," + 
                              "       " + cmnService.J_SQLDBFormat(strSqlNullValueChkColName, J_SQLColFormat.Case_End) + " AS CHALLAN_TRF_NO," + 
                              "       TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE," + 
                              "       TRN_CHALLAN.BSR_CODE            AS BSR_CODE," + 
                              "       " +  cmnService.J_SQLDBFormat(strSqlNullValueChk, J_SQLColFormat.Case_End) + " AS TOT_TAX," +
                              "       TRN_CHALLAN.CTRL_TOT_TAX        AS DEDUCTEE_TOTAL," +
                              "       (" + cmnService.J_SQLDBFormat(strSqlNullValueChk, J_SQLColFormat.Case_End) + " - TRN_CHALLAN.CTRL_TOT_TAX) as DIFF" +
                              " FROM  (TRN_CHALLAN LEFT JOIN MST_SECTION" + 
                              "        ON  TRN_CHALLAN.SECTION_ID    = MST_SECTION.SECTION_ID)" +
                              "WHERE  TRN_CHALLAN.BASIC_INFO_ID = " + BasicInfoID + " ";

			this.strSQL = this.strQuery + "ORDER BY " + this.strOrderBy;
			if (this.dsetGridClone != null) 
				this.dsetGridClone.Clear();
			this.dsetGridClone = this.dmlService.J_ShowDataInGrid(ref this.dgcViewChallan, this.strSQL, arrFields);
		}

		/// <summary>
		/// Fills the deductee grid with the detail rows of one challan of one return, ordered by
		/// serial number. strEmpDed names the master table and its column prefix; for example a
		/// value of X reads MST_X with columns X_ID, X_PAN and X_NAME.
		/// </summary>
		private void LoadDeducteeGrid(long ChallanDetailID, long BasicInfoID) 
		{
			string strColHeaderName = "";
			string strColCtName     = "";

			// Only form 24Q with the share-reference setting on swaps the Section column for the
			// employee reference from the master table. The SQL piece ends in a comma because it
			// is spliced between two SELECT columns.
			if (strFormNo == "24Q" && TDSMAN.Classes.TDSMAN.T_ShareReferenceNoF24Q) 
			{
				strColHeaderName = "Ref No";
				strColCtName = "MST_" + strEmpDed + ".EMPLOYEE_REF AS EMPLOYEE_REF,";
			}
			else 
			{
				strColHeaderName = "Section";
				strColCtName = "MST_SECTION.SECTION_NO AS SECTION_NO,";
			}

            // The sixth row's title follows the same choice as strColCtName above, so the header
            // matches the column that is selected.
            string[,] arrFields = { {"DEDUCTEE_DETAIL_ID", "0", "",            "",  "", "F", ""},
                                    {"Sl.",          "38", "",            "",  "", "",  ""},
                                    {"Deductee_ID",   "0", "",            "",  "", "F", ""},
                                    {"PAN No", "75", "S",           "",  "", "",  ""},
                                    {"Party Name",    "110", "S",           "",  "", "",  "T"},
                                    {strColHeaderName,       "44", "S",           "",  "", "",  "T"},
                                    {"Amount",   "75", "0.00",        "R", "", "",  "T"},
                                    {"Date",      "68", "dd/MM/yyyy",  "",  "", "",  "T"},
                                    {"Total",      "85", "0.00",        "R", "", "",  "T"},
                                    {"Tax Deposited",  "85", "0.00",        "R", "", "",  "T"}
                                  };

			this.strOrderBy = "TRN_DEDUCTEE_DETAILS.SL_NO";
            // The tables are joined through the WHERE clause, so a detail row whose PARTY_ID has
            // no master row, or whose SECTION_ID has no MST_SECTION row, is left out of the grid.
            // This also holds when the employee reference column replaces the section column.
            this.strQuery = "SELECT TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID   AS DEDUCTEE_DETAIL_ID," +
                              "       TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO," +
                              "       MST_" + strEmpDed + "." + strEmpDed + "_ID   AS DEDUCTEE_ID," +
                              "       MST_" + strEmpDed + "." + strEmpDed + "_PAN  AS DEDUCTEE_PAN," +
                              "       MST_" + strEmpDed + "." + strEmpDed + "_NAME AS DEDUCTEE_NAME," +
                              strColCtName +
                              "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT," +
                              "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE," +
                              "       TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT," +
                              "       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT" +
                              "   FROM   TRN_DEDUCTEE_DETAILS," +
                              "       MST_" + strEmpDed + ", " +
                              "       MST_SECTION" +
                              "   WHERE  TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_" + strEmpDed + "." + strEmpDed + "_ID" +
                              "   AND    TRN_DEDUCTEE_DETAILS.SECTION_ID    = MST_SECTION.SECTION_ID" +
                              "   AND    TRN_DEDUCTEE_DETAILS.CHALLAN_ID    = " + ChallanDetailID + "" +
                              "   AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + BasicInfoID + " ";

			// The leading space matters here, because strQuery ends with a space after the
			// BASIC_INFO_ID value.
			this.strSQL = this.strQuery + " ORDER BY " + this.strOrderBy;

			// Shares dsetGridClone with the challan loaders, so loading deductees clears the
			// challan grid's data set.
			if (this.dsetGridClone != null) 
				this.dsetGridClone.Clear();
			this.dsetGridClone = this.dmlService.J_ShowDataInGrid(ref this.dgcViewDeductee, this.strSQL, arrFields);
		}

        /// <summary>
        /// Same query and column choice as the two-argument overload, with some changed column
        /// settings and titles. It also clears the grid selection once the data is loaded.
        /// </summary>
        private void LoadDeducteeGrid(long ChallanDetailID, long BasicInfoID, object sender, System.EventArgs e) 
        {
			string strColHeaderName = "";
			string strColCtName     = "";

			if (strFormNo == "24Q" && TDSMAN.Classes.TDSMAN.T_ShareReferenceNoF24Q)
			{
				strColHeaderName = "Ref No.";
				strColCtName     = "MST_" + strEmpDed + ".EMPLOYEE_REF AS EMPLOYEE_REF,";
			}
			else
			{
				strColHeaderName = "Section";
				strColCtName     = "MST_SECTION.SECTION_NO AS SECTION_NO,";
			}

            string[,] arrFields = { {"DEDUCTEE_DETAIL_ID", "0", "",            "",  "", "F", ""},
                                    {"Sl.",          "38", "S",           "",  "", "",  ""},
                                    {"Deductee_ID",   "0", "S",           "",  "", "F", ""},
                                    {"PAN No.", "75", "S",           "",  "", "",  ""},
                                    {"Party Name",    "110", "S",           "",  "", "",  "T"},
                                    {strColHeaderName,       "44", "S",           "",  "", "",  "T"},
                                    {"Amount",   "75", "0.00",        "R", "", "",  "T"},
                                    {"Date",      "68", "dd/MM/yyyy",  "",  "", "",  "T"},
                                    {"Total",      "85", "0.00",        "R", "", "",  "T"},
                                    {"Tax Deposited",  "85", "0.00",        "R", "", "",  "T"}
                                  };

			this.strOrderBy = "TRN_DEDUCTEE_DETAILS.SL_NO";
            this.strQuery = "SELECT TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID   AS DEDUCTEE_DETAIL_ID," +
                              "       TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO," +
                              "       MST_" + strEmpDed + "." + strEmpDed + "_ID   AS DEDUCTEE_ID," +
                              "       MST_" + strEmpDed + "." + strEmpDed + "_PAN  AS DEDUCTEE_PAN," +
                              "       MST_" + strEmpDed + "." + strEmpDed + "_NAME AS DEDUCTEE_NAME," +
                              strColCtName +
                              "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT," +
                              "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE," +
                              "       TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT," +
                              "       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT" +
                              "   FROM   TRN_DEDUCTEE_DETAILS," +
                              "       MST_" + strEmpDed + ", " +
                              "       MST_SECTION" +
                              "   WHERE  TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_" + strEmpDed + "." + strEmpDed + "_ID" +
                              "   AND    TRN_DEDUCTEE_DETAILS.SECTION_ID    = MST_SECTION.SECTION_ID" +
                              "   AND    TRN_DEDUCTEE_DETAILS.CHALLAN_ID    = " + ChallanDetailID + "" +
                              "   AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + BasicInfoID + " ";

			this.strSQL = this.strQuery + " ORDER BY " + this.strOrderBy;
			if (this.dsetGridClone != null) 
				this.dsetGridClone.Clear();
			this.dsetGridClone = this.dmlService.J_ShowDataInGrid(ref this.dgcViewDeductee, this.strSQL, arrFields);
			// With no row selected after a reload, nothing appears chosen until the user picks a
			// row.
			this.dgcViewDeductee.ClearSelection();
		}

		/// <summary>
		/// Runs the File Validation Utility on the return text file for the given version. Each
		/// check that fails shows a message, resets the cursor where the code does so and returns,
		/// so the batch file is written only once every check has passed. Any exception ends the
		/// run with its message shown as an error.
		/// </summary>
		private void ValidateTextFile(string FVU_Version)
		{
            StreamWriter objStreamWriter = null;
            IncomeTaxConnect2025 itdConnect = new IncomeTaxConnect2025();
            TracesResponse response = new TracesResponse();

            try
			{
                // If the utility jar is missing, the user may install it through SysFVUUpdate.
                // That needs internet, and the jar must exist after the dialog closes or the run
                // stops.
                if (!File.Exists(txtFVUPath.Text))
                {
                    if (cmnService.J_UserMessage("File Validation Utility is either not installed or is of the previous version.\n\n" +
                                                 "Click on 'Yes' to install the latest version.",
                                                 MessageBoxButtons.YesNo,
                                                 MessageBoxIcon.Question,
                                                 MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                            if (!TdsMan.T_CheckInternetConnectivty())
                            {
                                this.Cursor = Cursors.Default;
                                cmnService.J_UserMessage("FVU update needs Internet Connectivity (currently absent).");
                                return;
                            }
                            this.Cursor = Cursors.Default;
                            TDSMAN.FormSys.SysFVUUpdate frmForm  = new TDSMAN.FormSys.SysFVUUpdate();
                            frmForm.StartPosition = FormStartPosition.CenterScreen;
                            frmForm.ShowDialog();
                            frmForm.Dispose();
                            if (!File.Exists(txtFVUPath.Text))
                                return;
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
				}
				// Stops if the utility or the input text file is already held by a running
				// process, as reported by J_IsProcessOpen.
				if (cmnService.J_IsProcessOpen(this.txtFVUPath.Text))
				{
					cmnService.J_UserMessage("FVU File RUNNING", MessageBoxIcon.Exclamation);
					this.Cursor = Cursors.Default;
					return;
				}

				if (!File.Exists(this.txtTextFilePath.Text))
				{
					cmnService.J_UserMessage("Input File not found", MessageBoxIcon.Exclamation);
					this.Cursor = Cursors.Default;
					return;
				}

				if (cmnService.J_IsProcessOpen(this.txtTextFilePath.Text))
				{
					cmnService.J_UserMessage("Input File RUNNING", MessageBoxIcon.Exclamation);
					this.Cursor = Cursors.Default;
					return;
				}

				// The CSI step runs only while the download check box is enabled. When it is
				// checked the file comes from the portal, or from a browse dialog if there is no
				// internet; when it is unchecked the user must browse for it.
				if (chkCSIFileDownload.Enabled)
				{
					if (chkCSIFileDownload.Checked) 
					{
                        if (!TdsMan.T_CheckInternetConnectivty())
						{
							cmnService.J_UserMessage("Internet connection cannot be reached. \n"
													  + "Please download and browse the path of CSI file for creating the FVU file. ", MessageBoxIcon.Exclamation);
							TrnBrowseCSIFilePath frmBrowseCSIFilePath = new TrnBrowseCSIFilePath();
							frmBrowseCSIFilePath.ShowDialog();
							this.Refresh();
							// The browse dialog reports its choice through the global
							// T_pDownloadPath, which is copied into the form field here.
							strCSIDownloadFilePath = TDSMAN.Classes.TDSMAN.T_pDownloadPath;
						}
						else 
						{
                            string strTanNo      = "";
                            string strPassword   = "";
                            string strMobileNo   = "";
                            string strStartDate  = "";
                            string strEndDate    = "";
                            string strOTP        = "";
                            string strEnableOTP  = "";

                            // The TAN comes from txtTANNo, but the output file name below uses
                            // txtTAN.
                            strTanNo = txtTANNo.Text;
                            // CSI_FILE_DOWNLOAD_OPTION chooses the login path: "2" uses a mobile
                            // number and OTP, and any other value uses the stored or entered
                            // portal password.
                            strEnableOTP = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CSI_FILE_DOWNLOAD_OPTION FROM MST_COMPANY WHERE TAN_NO ='" + strTanNo.Replace("'", "''") + "'"));
                            // The download covers the earliest to the latest challan deposit date
                            // of this return, formatted as yyyy-MM-dd.
                            strStartDate = String.Format("{0:yyyy-MM-dd}", Convert.ToDateTime(dmlService.J_ExecSqlReturnScalar("SELECT MIN(DEPOSIT_DATE) AS MIN_DEPOSIT_DATE FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + lngBasicInfoID)));
                            strEndDate = String.Format("{0:yyyy-MM-dd}", Convert.ToDateTime(dmlService.J_ExecSqlReturnScalar("SELECT MAX(DEPOSIT_DATE) AS MAX_DEPOSIT_DATE FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + lngBasicInfoID)));

                            // The CSI file goes in the text file's folder and is named from txtTAN
                            // plus today's date as ddMMyy with a .csi extension, so a second
                            // download on the same day overwrites the first.
                            string outputFilePath = Path.Combine(Path.GetDirectoryName(txtTextFilePath.Text), txtTAN.Text + string.Format("{0:ddMMyy}", System.DateTime.Now.Date)) + ".csi";


                            if (strEnableOTP == "2")
                            {
                                // Get the mobile no.
                                InputBoxResult vbox = new InputBoxResult();
                                vbox = InputBox.Show("Enter the MOBILE NO.,\nto get OTP for downloading CSI file.  :", TDSMAN.Classes.J_Var.J_pProjectName);
                                strMobileNo = vbox.Text;

                                // Asks the portal to send an OTP to the entered mobile number and
                                // stops on failure.
                                response = itdConnect.DownloadCSIOTP(strTanNo, strMobileNo);

                                if (response.Respons == enmResponse.Failed)
                                {
                                    cmnService.J_UserMessage(response.Message);
                                    return;
                                }

                                InputBoxResult vbox1 = new InputBoxResult();
                                vbox1 = InputBox.Show("Enter OTP received on MOBILE NO. (" + strMobileNo + ") ", TDSMAN.Classes.J_Var.J_pProjectName, false);

                                // OK and Cancel are handled alike: only empty text stops the run,
                                // so a non-empty OTP goes on even after Cancel. Any other return
                                // code leaves strOTP empty and the run still goes on.
                                if (vbox1.ReturnCode == DialogResult.OK)
                                {
                                    strOTP = vbox1.Text;
                                    if (strOTP == "")
                                    {
                                        cmnService.J_UserMessage("No OTP entered !!");
                                        return;
                                    }
                                }
                                else if (vbox1.ReturnCode == DialogResult.Cancel)
                                {
                                    strOTP = vbox1.Text;
                                    if (strOTP == "")
                                    {
                                        cmnService.J_UserMessage("No OTP entered.\nReturn will not be Generated !!");
                                        return;
                                    }
                                }

                                // The OTP must be validated before DownloadCSIFileByOTP; a failed
                                // validation clears the OTP and stops.
                                response = itdConnect.DownloadCSIOTPValidation(strOTP, txtTANNo.Text);

                                if (response.Respons == enmResponse.Failed)
                                {
                                    strOTP = "";
                                    cmnService.J_UserMessage(response.Message);
                                    return;
                                }

                                response = itdConnect.DownloadCSIFileByOTP(strTanNo, strStartDate, strEndDate);
                            }
                            else
                            {
                                // Uses the password stored for this TAN in MST_TAN_AADHAAR, and
                                // prompts only when none is stored.
                                strPassword = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT USER_PASSWORD FROM MST_TAN_AADHAAR WHERE TAN_NO ='" + strTanNo.Replace("'", "''") + "'"));

                                bool blnPasswordEntered = false;
                                if (strPassword == "" || response.Respons == enmResponse.Failed)
                                {
                                    InputBoxResult vInputBox = new InputBoxResult();

                                    // The global hide-password setting decides whether the prompt
                                    // masks the typed text.
                                    if (TDSMAN.Classes.TDSMAN.T_ENABLE_HIDE_PASSWORD)
                                        vInputBox = InputBox.Show("Enter password for your Income Tax e-Filing portal login :\n" + "Your User Id is " + strTanNo.ToUpper(), TDSMAN.Classes.J_Var.J_pProjectName, true);
                                    else
                                        vInputBox = InputBox.Show("Enter password for your Income Tax e-Filing portal login :\n" + "Your User Id is " + strTanNo.ToUpper(), TDSMAN.Classes.J_Var.J_pProjectName, false);

                                    // As with the OTP, Cancel with non-empty text still uses that
                                    // text as the password.
                                    if (vInputBox.ReturnCode == DialogResult.OK)
                                    {
                                        strPassword = vInputBox.Text;
                                        if (strPassword == "")
                                        {
                                            cmnService.J_UserMessage("No password entered.\nReturn will not be Generated !!");
                                            return;
                                        }
                                    }
                                    else if (vInputBox.ReturnCode == DialogResult.Cancel)
                                    {
                                        strPassword = vInputBox.Text;
                                        if (strPassword == "")
                                        {
                                            cmnService.J_UserMessage("No password entered.\nReturn will not be Generated !!");
                                            return;
                                        }
                                    }


                                    // Marks the password as typed by the user, so it is saved only
                                    // after a successful download.
                                    blnPasswordEntered = true;
                                }

                                response = itdConnect.DownloadCSI(strTanNo, strPassword, strStartDate, strEndDate);

                                // The entered password is saved once the login succeeds, so later
                                // runs for the same TAN skip the prompt.
                                if (blnPasswordEntered && response.Respons != enmResponse.Failed)
                                    SaveTANData(strTanNo, strPassword);
                            }

                            // Both login paths end here, and a failed download shows the portal
                            // message and stops.
                            if (response.Respons == enmResponse.Failed)
                            {
                                MessageBox.Show(response.Message);
                                return;
                            }

                            // The portal response text is written as the CSI file content;
                            // FileMode.Create replaces any existing file of that name.
                            using (FileStream objFileStream = new FileStream(outputFilePath, FileMode.Create, FileAccess.Write, FileShare.Write))
                            {
                                StreamWriter objStreamWriter1 = new StreamWriter(objFileStream);
                                objStreamWriter1.Write(response.Message);

                                objStreamWriter1.Flush();
                                objStreamWriter1.Close();

                                objFileStream.Close();
                            }
                            // Both the form field and the global path are set, so the empty-path
                            // check below passes for a downloaded file.
                            strCSIDownloadFilePath                = outputFilePath;
                            TDSMAN.Classes.TDSMAN.T_pDownloadPath = outputFilePath;
                        }
					}
					else 
					{
						cmnService.J_UserMessage("Please browse the path of CSI file for creating the FVU file. ", MessageBoxIcon.Exclamation);
						TrnBrowseCSIFilePath frmBrowseCSIFilePath = new TrnBrowseCSIFilePath();
						frmBrowseCSIFilePath.ShowDialog();
                        this.Refresh();
                        strCSIDownloadFilePath = TDSMAN.Classes.TDSMAN.T_pDownloadPath;
					}
				}

                // An empty global path here means the browse dialog was closed without a choice,
                // so the run stops and no batch file is written.
                if (chkCSIFileDownload.Enabled)
                {
                    if (TDSMAN.Classes.TDSMAN.T_pDownloadPath == "") // user canceled the path selection dialog
                        return;
                }

                // A missing CSI file blanks the path, and the utility is then given an empty CSI
                // argument.
                if (!File.Exists(strCSIDownloadFilePath))
                {
                    strCSIDownloadFilePath = "";
                }
                else
                {
                    // Only the first line is checked. An empty file makes strArray[0] throw, which
                    // the catch reports as an error.
                    string[] strArray = File.ReadAllLines(strCSIDownloadFilePath);
                    string strITDCompName = strArray[0].ToString();

                    // The portal returns this text when there are no challans, and the run stops
                    // so that an earlier CSI file can be used.
                    if (strITDCompName == "No Data found")
                    {
                        cmnService.J_UserMessage("The downloaded CSI file has no data.\nPls generate the return using previous CSI file.", MessageBoxIcon.Exclamation);
                        return;
                    }

                    // Cuts the company name out of the first CSI line: it starts a fixed offset
                    // after the first '^' and runs up to the next '^'.
                    strITDCompName = cmnService.J_Mid(strITDCompName, strITDCompName.IndexOf("^") + 12, strITDCompName.Length - (strITDCompName.IndexOf("^") + 12));
                    strITDCompName = cmnService.J_Left(strITDCompName, strITDCompName.IndexOf("^"));

                    // The company name comes from MST_COMPANY for the company selected in the
                    // combo box.
                    string strTDSMANCompName = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COMPANY_NAME FROM MST_COMPANY WHERE COMPANY_ID = " + Convert.ToInt32(Support.GetItemData(cmbCompany, cmbCompany.SelectedIndex))));

                    // On a mismatch, every occurrence of the stored name in the text file is
                    // replaced with the name from the CSI file, and the user is told of the
                    // change.
                    if (strITDCompName != strTDSMANCompName)
                    {
                        string strFileContent = File.ReadAllText(txtTextFilePath.Text);

                        strFileContent = strFileContent.Replace(strTDSMANCompName, strITDCompName);
                        File.WriteAllText(txtTextFilePath.Text, strFileContent);

                        cmnService.J_UserMessage("TAN name provided in TDSMAN is '"+ strTDSMANCompName + "',\n" +
                                                 "however TAN name as per Income Tax Department(ITD) is '" +strITDCompName + "'.\n\n" +
                                                 "The same has been changed in the text file generated.", MessageBoxIcon.Information);
                    }
                }
                // The batch file lives in the version folder TDS_FVU_<version> under the temp path
                // and is named RUN_FVU.BAT.
                strBatFile = Path.Combine(TDSMAN.Classes.TDSMAN.T_TempFileCreationPath, "TDS_FVU_" + FVU_Version + "\\RUN_FVU.BAT");

                // Deleting the batch file and then appending empty text leaves an empty file, so
                // no command from an earlier run remains in it.
                if (File.Exists(strBatFile)) 
					File.Delete(strBatFile);

				File.AppendAllText(strBatFile, "");
				if (!Directory.Exists(txtOutputFolder.Text)) 
					Directory.CreateDirectory(txtOutputFolder.Text);

                // The .err and .fvu outputs take newOutputFileName with its extension changed and
                // go in the output folder, which is created just above if it is missing.
                string strOutputErrorFile = Path.Combine(this.txtOutputFolder.Text, Path.ChangeExtension(this.newOutputFileName, ".err"));
                string strOutputFVUFile   = Path.Combine(this.txtOutputFolder.Text, Path.ChangeExtension(this.newOutputFileName, ".fvu")); ;

                objStreamWriter = cmnService.J_ReturnStreamWriter(strBatFile);
				// Passes, in order, the jar, the input text file, the error file, the FVU file,
				// "0", the version, "1", the CSI path and the consolidated statement path, each in
				// quotes so paths with spaces stay whole.
				cmnService.J_WriteLine(ref objStreamWriter, "start /wait javaw -jar \"" + this.txtFVUPath.Text + "\" \"" + this.txtTextFilePath.Text + "\" \"" + strOutputErrorFile + "\" \"" + strOutputFVUFile + "\" \"0\" \"" + FVU_Version + "\" \"1\" \"" + strCSIDownloadFilePath + "\" \"" + strConsolidatedStatementPath + "\"");
				
                objStreamWriter.Flush();
				objStreamWriter.Close();

                // Running the batch file directly, without shell execute and with no window, uses
                // the version folder as its working directory.
                ProcessStartInfo objProcessStartInfo = new ProcessStartInfo(strBatFile);
                objProcessStartInfo.CreateNoWindow = true;
                objProcessStartInfo.UseShellExecute = false;
                objProcessStartInfo.WorkingDirectory = Path.Combine(TDSMAN.Classes.TDSMAN.T_TempFileCreationPath, "TDS_FVU_" + FVU_Version);

                Process objProcess = Process.Start(objProcessStartInfo);
                // The batch file ends when the utility does ("start /wait"), so once it has exited
                // the .err or .fvu files are in the output folder.
                objProcess.WaitForExit();
                // Only the process handle is released; the cursor is reset here only on the error
                // path.
                objProcess.Close();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                cmnService.J_UserMessage(ex.Message, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Fetches a CSI file through a web query for the TAN and the challan deposit date range of
        /// this return. Any failure, including a download error, is shown as a message.
        /// </summary>
        private void DownloadCSIFile1()
        {
            try
            {
                // Builds the same TAN-plus-ddMMyy name as ValidateTextFile and deletes any
                // existing file first, so an earlier file is removed even when the box is
                // unchecked and no download follows.
                strCSIDownloadFilePath = Path.Combine(Path.GetDirectoryName(txtTextFilePath.Text), txtTAN.Text + string.Format("{0:ddMMyy}", System.DateTime.Now.Date)) + ".csi";

                if (File.Exists(strCSIDownloadFilePath))
                    File.Delete(strCSIDownloadFilePath);

                if (!chkCSIFileDownload.Checked)
                    return;

                // The deposit dates are shown as text in the masked boxes, and the query then cuts
                // day, month and year out of that text by fixed positions. The dates must
                // therefore read day, month and four-digit year in that order for the parameters
                // to come out right.
                mskViewCSIFileDownloadFrom.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT MIN(DEPOSIT_DATE) AS MIN_DEPOSIT_DATE FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + lngBasicInfoID));
                mskViewCSIFileDownloadTo.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT MAX(DEPOSIT_DATE) AS MAX_DEPOSIT_DATE FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + lngBasicInfoID));
                string srctDwnldFile1 = "https://tin.tin.nsdl.com/oltas/servlet/TanSearch/?appUser=T&TAN_NO=" + txtTAN.Text +
                                        "&TAN_FROM_DT_DD=" + cmnService.J_Left(mskViewCSIFileDownloadFrom.Text, 2) +
                                        "&TAN_FROM_DT_MM=" + cmnService.J_Mid(mskViewCSIFileDownloadFrom.Text, 3, 2) +
                                        "&TAN_FROM_DT_YY=" + cmnService.J_Right(mskViewCSIFileDownloadFrom.Text, 4) +
                                        "&TAN_TO_DT_DD=" + cmnService.J_Left(mskViewCSIFileDownloadTo.Text, 2) +
                                        "&TAN_TO_DT_MM=" + cmnService.J_Mid(mskViewCSIFileDownloadTo.Text, 3, 2) +
                                        "&TAN_TO_DT_YY=" + cmnService.J_Right(mskViewCSIFileDownloadTo.Text, 4) +
                                        "&submit=Download Challan file";

                // DownloadFile writes the response to strCSIDownloadFilePath and returns when the
                // transfer ends.
                WebClient webClient = new WebClient();
                webClient.DownloadFile(new Uri(srctDwnldFile1), strCSIDownloadFilePath);
                webClient.Dispose();

                // The loop exits only when the file has some length or wait_sec passes its limit.
                // Because i is set back to 1 on each pass, the loop bound itself never ends it.
                // FileInfo.Length throws if the file is missing, and the catch reports that.
                long wait_sec = 0;
                for (long i = 0; i <= 2; i++)
                {
                    FileInfo finfo2 = new FileInfo(strCSIDownloadFilePath);
                    long FileSize2 = finfo2.Length;
                    
                    if (FileSize2 > 0)
                        return;

                    wait_sec = wait_sec + 1;
                    
                    if (wait_sec > 152912)
                        return;
                    
                    i = 0; 
                    i = i + 1;
                }
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
