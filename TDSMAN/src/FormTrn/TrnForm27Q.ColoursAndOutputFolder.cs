/*
 * Sets the background colour of the deductee entry controls to match the form's mode. Also deletes
 * the report and output files left from the latest file generation run for a basic-info record.
 * The base path for those files is read from the generation log, and file names are built by
 * adding fixed suffixes to it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TDSMAN.Classes;
using TDSMAN.FormGen;

namespace TDSMAN.FormTrn
{
    public partial class TrnForm27Q : GenForm
    {
        #region Implicit Methods
        private void BackgroundColorChangeDeductee(string Mode)
        {
            // Both sides are upper-cased, so the mode match ignores case. Any mode other than add
            // or edit leaves the colours as they are.
            if (Mode.ToUpper() == "Add Mode".ToUpper())
            {
                // Add mode paints every deductee field white.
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
                cmbGrossingUpIndicator.BackColor = System.Drawing.Color.White;
            }
            else if (Mode.ToUpper() == "Edit Mode".ToUpper())
            {
                // Edit mode paints the same eleven controls Honeydew, so the user can tell an edit
                // from a fresh entry.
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
                cmbGrossingUpIndicator.BackColor = System.Drawing.Color.Honeydew;
            }
        }

        private void CleanOutputFolder(Int64 BasicInfoId)
        {
            try
            {
                // The base path is the output folder, a backslash and the first eight characters
                // of the input file name. For example, C:\Out with Q1234567.txt gives
                // C:\Out\Q1234567. Sorting by FG_LOG_ID descending puts the newest log row first,
                // and rows whose folder is a single space are skipped.
                strSQL = "SELECT OUTPUT_FILE_PATH + '\\' + LEFT(INPUT_FILE_NAME,8) AS FILE_PATH "
                       + "FROM TRN_FILE_GENERATION_LOG "
                       + "WHERE BASIC_INFO_ID = " + BasicInfoId + "  AND OUTPUT_FILE_PATH <> ' ' "
                       + "ORDER BY  FG_LOG_ID DESC";

                // The scalar is taken from the first row only. If no row matches, Convert.ToString
                // turns the null into an empty string.
                var FilePath = Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL));

                // An empty path means there was no earlier run, so nothing is deleted.
                if (FilePath != "")
                {
                    if (File.Exists(FilePath + "_Electronic_Statement_Warning_File.html"))
                        File.Delete(FilePath + "_Electronic_Statement_Warning_File.html");

                    // This suffix has no separator, which gives C:\Out\Q1234567err.html.
                    if (File.Exists(FilePath + "err.html"))
                        File.Delete(FilePath + "err.html");

                    if (File.Exists(FilePath + "_BH.html"))
                        File.Delete(FilePath + "_BH.html");

                    if (File.Exists(FilePath + "_CD.html"))
                        File.Delete(FilePath + "_CD.html");

                    if (File.Exists(FilePath + "_PAN_Statistics.html"))
                        File.Delete(FilePath + "_PAN_Statistics.html");

                    if (File.Exists(FilePath + ".html"))
                        File.Delete(FilePath + ".html");

                    if (File.Exists(FilePath + ".err"))
                        File.Delete(FilePath + ".err");

                    if (File.Exists(FilePath + ".fvu"))
                        File.Delete(FilePath + ".fvu");
                }
            }
            catch (Exception ex)
            {
                // Any query or file error is shown to the user. Deletions after the failing one
                // are not attempted.
                cmnService.J_UserMessage(ex.Message);
            }
        }
        #endregion Implicit

        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
