/*
 * Sets the background colour of the deductee entry controls for add or edit mode, and deletes the
 * files left by an earlier output generation for one basic-info record. The cleanup looks up the
 * newest logged output path for that record and removes each known output file beside it.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using TDSMAN.Classes;

namespace TDSMAN.FormTrn
{
    public partial class TrnForm27EQ : TDSMAN.FormGen.GenForm
    {
        /// <summary>
        /// Mode is compared case-insensitively by upper-casing both sides. Any other value leaves
        /// every colour unchanged.
        /// </summary>
        private void BackgroundColorChangeDeductee(String Mode)
        {
            if (Mode.ToUpper() == "Add Mode".ToUpper())
            {
                txtDeducteeName.BackColor = System.Drawing.Color.White;
                txtDeducteePAN.BackColor = System.Drawing.Color.White;
                cmbDeducteeCode.BackColor = System.Drawing.Color.White;
                mskDeducteeDate.BackColor = System.Drawing.Color.White;
                txtDeducteeAmountOfPayment.BackColor = System.Drawing.Color.White;
                txtDeducteeRate.BackColor = System.Drawing.Color.White;
                txtDeducteeIncometax.BackColor = System.Drawing.Color.White;
                txtDeducteeSurcharge.BackColor = System.Drawing.Color.White;
                txtDeducteeCess.BackColor = System.Drawing.Color.White;
                txtDeducteeTaxDeposited.BackColor = System.Drawing.Color.White;
                txtTotalValueOfPurchase.BackColor = System.Drawing.Color.White;
            }
            else if (Mode.ToUpper() == "Edit Mode".ToUpper())
            {
                // Honeydew marks the same controls that add mode sets to white.
                txtDeducteeName.BackColor = System.Drawing.Color.Honeydew;
                txtDeducteePAN.BackColor = System.Drawing.Color.Honeydew;
                cmbDeducteeCode.BackColor = System.Drawing.Color.Honeydew;
                mskDeducteeDate.BackColor = System.Drawing.Color.Honeydew;
                txtDeducteeAmountOfPayment.BackColor = System.Drawing.Color.Honeydew;
                txtDeducteeRate.BackColor = System.Drawing.Color.Honeydew;
                txtDeducteeIncometax.BackColor = System.Drawing.Color.Honeydew;
                txtDeducteeSurcharge.BackColor = System.Drawing.Color.Honeydew;
                txtDeducteeCess.BackColor = System.Drawing.Color.Honeydew;
                txtDeducteeTaxDeposited.BackColor = System.Drawing.Color.Honeydew;
                txtTotalValueOfPurchase.BackColor = System.Drawing.Color.Honeydew;
            }
        }
        private void CleanOutputFolder(long BasicInfoId)
        {
            try
            {
                // The base path is the output folder, a backslash, and the first 8 characters of
                // the input file name. For example, "C:\Out" and "ABCD1234.txt" give
                // "C:\Out\ABCD1234". Rows whose path is a single space are excluded. Sorting by
                // log id descending lets the scalar take the newest row.
                strSQL = "SELECT OUTPUT_FILE_PATH + '\\' + LEFT(INPUT_FILE_NAME,8) AS FILE_PATH FROM TRN_FILE_GENERATION_LOG WHERE BASIC_INFO_ID = " +
                         BasicInfoId + "  AND OUTPUT_FILE_PATH <> ' ' ORDER BY  FG_LOG_ID DESC";
                // Convert.ToString turns a null or DBNull scalar into an empty string, so the
                // deletions below are skipped.
                string FullOutpoutFileName = Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL));
                if (FullOutpoutFileName != "")
                {
                    // Suffixes are appended directly to the base path, so "err.html" yields
                    // "C:\Out\ABCD1234err.html" with no separator.
                    if (File.Exists(FullOutpoutFileName + "_Electronic_Statement_Warning_File.html")) File.Delete(FullOutpoutFileName + "_Electronic_Statement_Warning_File.html");
                    if (File.Exists(FullOutpoutFileName + "err.html")) File.Delete(FullOutpoutFileName + "err.html");
                    if (File.Exists(FullOutpoutFileName + "_BH.html")) File.Delete(FullOutpoutFileName + "_BH.html");
                    if (File.Exists(FullOutpoutFileName + "_CD.html")) File.Delete(FullOutpoutFileName + "_CD.html");
                    if (File.Exists(FullOutpoutFileName + "_PAN_Statistics.html")) File.Delete(FullOutpoutFileName + "_PAN_Statistics.html");
                    if (File.Exists(FullOutpoutFileName + ".html")) File.Delete(FullOutpoutFileName + ".html");
                    if (File.Exists(FullOutpoutFileName + ".err")) File.Delete(FullOutpoutFileName + ".err");
                    if (File.Exists(FullOutpoutFileName + ".fvu")) File.Delete(FullOutpoutFileName + ".fvu");
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user and not rethrown. Files deleted before the
                // failure stay deleted.
                cmnService.J_UserMessage(ex.Message);
            }
        } // End of the CleanOutputFolder Method

        /// <summary>
        /// Designer components are released only on an explicit dispose, then the base form
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
