/*
 * Validates a text return file by running the File Validation Utility jar through a generated
 * batch file. ValidateTextFile first checks that the jar and the input file exist and are not
 * running. It then calls DownloadCSIFile and reads the strCSIDownloadFilePath field that call
 * leaves behind. Next it rewrites RUN_FVU.BAT in the version's folder with one javaw command, runs
 * it without a window and waits. Exceptions are shown to the user.
 */
#region Using Directives
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using TDSMAN.FormGen;
using Microsoft.Win32;
using TDSMAN.Classes;
using System.Diagnostics;
#endregion

namespace TDSMAN.FormTrn
{
    /// <exclude/>
    public partial class TrnForm27EQ : GenForm
    {
        #region Private Functions
        /// <summary>
        /// FVU_Version picks the folder, e.g. "5.2" gives TDS_FVU_5.2 under the startup path, and
        /// is also passed to the jar.
        /// </summary>
        private void ValidateTextFile(string FVU_Version)
        {
            StreamWriter oOutptChallanwriter = null;

            try
            {
                // Each early exit shows a message and restores the default cursor, so no batch is
                // written or run.
                if (!File.Exists(txtFVUPath.Text))
                {
                    cmnService.J_UserMessage("File Validation Utility is either not installed or is of previous verison \n Please update your File Validation Utility by clicking on Utilities menu.");
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    return;
                }
                //Check the Process Started, if running then exit.
                else if (cmnService.J_IsProcessOpen(txtFVUPath.Text))
                {
                    cmnService.J_UserMessage("FVU File RUNNING");
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    return;
                }
                if (!File.Exists(txtTextFilePath.Text))
                {
                    cmnService.J_UserMessage("Input File not found");
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    return;
                }
                else if (cmnService.J_IsProcessOpen(txtTextFilePath.Text))
                {
                    cmnService.J_UserMessage("Input File RUNNING");
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    return;
                }

                // The CSI path must be settled before the command is built; if no file was
                // downloaded, the jar gets an empty quoted argument.
                DownloadCSIFile();
                if (!File.Exists(strCSIDownloadFilePath))
                {
                    strCSIDownloadFilePath = "";
                }

                // Deleting and recreating the file leaves an empty batch, so it holds only the
                // command written below.
                strBatFile = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "TDS_FVU_" + FVU_Version + "\\RUN_FVU.BAT");
                if (File.Exists(strBatFile))
                    File.Delete(strBatFile);
                File.AppendAllText(strBatFile, "");

                if (!Directory.Exists(txtOutputFolder.Text))
                    System.IO.Directory.CreateDirectory(txtOutputFolder.Text);

                // Both outputs reuse newOutputFileName's base name, e.g. R1.txt gives R1.err and
                // R1.fvu.
                string strerrFile = System.IO.Path.Combine(txtOutputFolder.Text, System.IO.Path.ChangeExtension(newOutputFileName, ".err"));
                string strfvuFile = System.IO.Path.Combine(txtOutputFolder.Text, System.IO.Path.ChangeExtension(newOutputFileName, ".fvu"));


                oOutptChallanwriter = cmnService.J_ReturnStreamWriter(strBatFile);
                // Quoting keeps paths with spaces intact; "start" runs javaw as its own process,
                // so the batch can end before the jar does.
                cmnService.J_WriteLine(ref oOutptChallanwriter, "start javaw -jar " + '\"' + 
                    txtFVUPath.Text + '\"' + " " + '\"' + txtTextFilePath.Text + '\"' + " " + '\"' + 
                    strerrFile + '\"' + " " + '\"' + strfvuFile + '\"' + " " + '\"' + "0" + '\"' + 
                    " " + '\"' + FVU_Version + '\"' + " " + '\"' + "1" + '\"' + " " + '\"' + 
                    strCSIDownloadFilePath + '\"' + " " + '\"' + strConsolidatedStatementPath + '\"');

                // The writer is closed first so the command is on disk when the batch runs.
                oOutptChallanwriter.Flush();
                oOutptChallanwriter.Close();

                ProcessStartInfo psi = new ProcessStartInfo(strBatFile);
                psi.CreateNoWindow = true;
                psi.UseShellExecute = false;
                psi.WorkingDirectory = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "TDS_FVU_" + FVU_Version);
                psi.RedirectStandardError = true;
                psi.RedirectStandardOutput = true;
                Process Proc = Process.Start(psi);
                Proc.WaitForExit();

                string strPID = Proc.StandardOutput.ReadToEnd();
                string strErrorLog = Proc.StandardError.ReadToEnd();

                int exitCode = Proc.ExitCode;
                Proc.Close();
            }
            catch (Exception err)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                cmnService.J_UserMessage(err.Message);
            }
        }
        #endregion
    }
}
