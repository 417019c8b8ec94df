/*
 * Runs the File Validation Utility, a Java jar, on the input text file by writing a one-line batch
 * file into the version's FVU folder and executing it. It first checks that the jar and the input
 * file exist and are not open. On any failed check it shows a message, resets the cursor and
 * returns. Otherwise it downloads the CSI file, writes the javaw command with the error and .fvu
 * output paths, runs the batch hidden and waits for it.
 */
using Microsoft.VisualBasic;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;
using TDSMAN.Classes;
using TDSMAN.FormGen;
using TDSMAN.Reports;

using System.IO;
using System.Linq;

namespace TDSMAN.FormTrn
{
    public partial class TrnForm26Q : GenForm
    {
        #region Validate Text File

        private void ValidateTextFile(string FVU_Version)
        {
            StreamWriter sri2 = null;
            try
            {
                //Check if the file is present or not
                if (!System.IO.File.Exists(txtFVUPath.Text))
                {
                    cmnService.J_UserMessage("File Validation Utility is either not installed or is of previous verison \n Please update your File Validation Utility by clicking on Utilities menu.");
                    this.Cursor = Cursors.Default;
                    return;
                }
                if (cmnService.J_IsProcessOpen(txtFVUPath.Text))  // check whether the process is running or not
                {
                    cmnService.J_UserMessage("FVU File RUNNING");
                    this.Cursor = Cursors.Default;
                    return;
                }
                if (!System.IO.File.Exists(txtTextFilePath.Text))
                {
                    cmnService.J_UserMessage("Input File not found");
                    this.Cursor = Cursors.Default;
                    return;
                }
                if (cmnService.J_IsProcessOpen(txtTextFilePath.Text))  // check whether the process is running or not
                {
                    cmnService.J_UserMessage("Input File RUNNING");
                    this.Cursor = Cursors.Default;
                    return;
                }

                DownloadCSIFile();

                // If the download left no file, the path is blanked, so the command still passes
                // this argument, as an empty quoted string.
                if (!System.IO.File.Exists(strCSIDownloadFilePath))
                {
                    strCSIDownloadFilePath = "";
                }

                // The batch file sits in the startup folder under a subfolder named after the
                // version, for example TDS_FVU_X\RUN_FVU.BAT.
                strBatFile = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "TDS_FVU_" + FVU_Version + "\\RUN_FVU.BAT");

                // Deleting and then recreating the file as empty means the writer starts on a
                // fresh file and no earlier command is left in it.
                if (System.IO.File.Exists(strBatFile)) // if batch file exists, then delete
                    System.IO.File.Delete(strBatFile);

                System.IO.File.AppendAllText(strBatFile, ""); // create empty file
                if (!Directory.Exists(txtOutputFolder.Text))
                    Directory.CreateDirectory(txtOutputFolder.Text);

                // Both outputs share the output file's base name, for example Q1.txt gives Q1.err
                // and Q1.fvu in the output folder.
                string strErrFile = Path.Combine(txtOutputFolder.Text, Path.ChangeExtension(newOutputFileName, ".err"));
                string strFVUFile = Path.Combine(txtOutputFolder.Text, Path.ChangeExtension(newOutputFileName, ".fvu"));


                //create a textfile
                sri2 = cmnService.J_ReturnStreamWriter(Convert.ToString(strBatFile));
                // Each argument is quoted so that paths with spaces stay whole. The order is jar,
                // input file, error file, fvu file, "0", version, "1", CSI path and consolidated
                // statement path.
                cmnService.J_WriteLine(ref sri2, "start javaw -jar " + '"' + txtFVUPath.Text + '"' + " " + '"' + txtTextFilePath.Text + '"' + " " + '"' + strErrFile + '"' + " " + '"' + strFVUFile + '"' + " " + '"' + "0" + '"' + " " + '"' + FVU_Version + '"' + " " + '"' + "1" + '"' + " " + '"' + strCSIDownloadFilePath + '"' + " " + '"' + strConsolidatedStatementPath + '"');

                // The batch must be fully written and closed before it is started.
                sri2.Flush();
                sri2.Close();

                //execute the batch file
                ProcessStartInfo procStartInfo = new System.Diagnostics.ProcessStartInfo(strBatFile);
                procStartInfo.CreateNoWindow = true;
                procStartInfo.UseShellExecute = false;
                // The working directory is the same version folder that holds the batch file.
                procStartInfo.WorkingDirectory = Path.Combine(Application.StartupPath, "TDS_FVU_" + FVU_Version);
                procStartInfo.RedirectStandardError = true;
                procStartInfo.RedirectStandardOutput = true;

                System.Diagnostics.Process proc = System.Diagnostics.Process.Start(procStartInfo);
                proc.WaitForExit();

                string result = proc.StandardOutput.ReadToEnd();
                string errors = proc.StandardError.ReadToEnd();


                int exitCode = proc.ExitCode;
                proc.Close();
            }
            catch (Exception exp)
            {
                // The cursor is reset here as well, because the early returns are bypassed when an
                // exception is thrown.
                this.Cursor = Cursors.Default;
                cmnService.J_UserMessage(exp.Message);
            }
        }
        #endregion
    }


}//end of namespace
