/*
 * Runs the File Validation Utility for this form. It first checks that the utility path and the
 * input text file both exist and are not already open, and resets the cursor and shows a message
 * if either check fails. It then fetches the CSI file, writes a one-line batch file into the
 * folder for the given FVU version, and runs that batch with no window. The form fields it reads
 * (strCSIDownloadFilePath, newOutputFileName, strConsolidatedStatementPath) must already be set
 * before this method is called.
 */
#pragma warning disable 0436
using System;
using System.Windows.Forms;
using TDSMAN.Classes;
using System.Data;
using System.IO;
using Microsoft.VisualBasic.Compatibility.VB6;
using TDSMAN.FormGen;
namespace TDSMAN.FormTrn
{
	public partial class TrnForm27Q: TDSMAN.FormGen.GenForm
	{

        private void ValidateTextFile(string FVU_Version)
        {
            StreamWriter objStreamWriter = null;
            try
            {
                // Each guard resets the cursor itself, because these early returns never reach the
                // catch block.
                if (!File.Exists(txtFVUPath.Text))
                {
                    cmnService.J_UserMessage("File Validation Utility is either not installed or is of previous verison \n Please update your File Validation Utility by clicking on Utilities menu.");
                    this.Cursor = Cursors.Default;
                    return;
                }
                if (cmnService.J_IsProcessOpen(txtFVUPath.Text))
                {
                    cmnService.J_UserMessage("FVU File RUNNING");
                    this.Cursor = Cursors.Default;
                    return;
                }
                if (!File.Exists(txtTextFilePath.Text))
                {
                    cmnService.J_UserMessage("Input File not found");
                    this.Cursor = Cursors.Default;
                    return;
                }
                if (cmnService.J_IsProcessOpen(txtTextFilePath.Text))
                {
                    cmnService.J_UserMessage("Input File RUNNING");
                    this.Cursor = Cursors.Default;
                    return;
                }

                DownloadCSIFile();
                // If no file exists at the CSI path after the download step, the path is blanked
                // so that argument reaches the batch as an empty quoted string.
                if (!File.Exists(strCSIDownloadFilePath))
                {
                    strCSIDownloadFilePath = "";
                }

                // The batch is rebuilt on every run; deleting it and then appending empty text
                // leaves an empty file for the writer to fill.
                strBatFile = Path.Combine(Application.StartupPath, "TDS_FVU_" + FVU_Version + "\\RUN_FVU.BAT");
                if (File.Exists(strBatFile))
                    File.Delete(strBatFile);
                File.AppendAllText(strBatFile, "");
                if (!System.IO.Directory.Exists(txtOutputFolder.Text))
                    System.IO.Directory.CreateDirectory(txtOutputFolder.Text);
                string strOPFVUFile = Path.Combine(txtOutputFolder.Text, Path.ChangeExtension(newOutputFileName, ".err"));
                string strOPErrFile = Path.Combine(txtOutputFolder.Text, Path.ChangeExtension(newOutputFileName, ".fvu"));

                objStreamWriter = cmnService.J_ReturnStreamWriter(strBatFile);
                // Arguments in order: jar, input file, the two output paths, "0", the version,
                // "1", the CSI path and the consolidated statement path, each quoted so paths with
                // spaces survive.
                cmnService.J_WriteLine(ref objStreamWriter, "start javaw -jar " + '"' + txtFVUPath.Text + '"' + " " + '"' + txtTextFilePath.Text + '"' + " " + '"' + strOPFVUFile + '"' + " " + '"' + strOPErrFile + '"' + " " + '"' + "0" + '"' + " " + '"' + FVU_Version + '"' + " " + '"' + "1" + '"' + " " + '"' + strCSIDownloadFilePath + '"' + " " + '"' + strConsolidatedStatementPath + '"');
                objStreamWriter.Flush();
                objStreamWriter.Close();

                System.Diagnostics.ProcessStartInfo processInfo = new System.Diagnostics.ProcessStartInfo(strBatFile);
                processInfo.CreateNoWindow = true;
                // Stream redirection requires UseShellExecute to be false.
                processInfo.UseShellExecute = false;
                processInfo.WorkingDirectory = Path.Combine(Application.StartupPath, "TDS_FVU_" + FVU_Version);
                processInfo.RedirectStandardError = true;
                processInfo.RedirectStandardOutput = true;
                System.Diagnostics.Process process = System.Diagnostics.Process.Start(processInfo);
                // Because the batch uses start, it exits once javaw has launched, so this wait
                // covers the batch and not the Java run.
                process.WaitForExit();
                string output = process.StandardOutput.ReadToEnd();
                string error = process.StandardError.ReadToEnd();
                int exitCode = process.ExitCode;
                process.Close();
            }
            catch (System.Exception err)
            {
                // Any exception, including a failed Process.Start, resets the cursor and shows its
                // message.
                this.Cursor = Cursors.Default;
                cmnService.J_UserMessage(err.Message);
            }
            return;
        }
	}
}
#pragma warning restore 0436
