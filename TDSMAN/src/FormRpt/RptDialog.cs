/*
 * Event handlers for the report dialog. They collect output options for the certificate reports
 * and manage row selection in the report grid. The output-folder, certificate-folder and
 * signature-file buttons fill text boxes, and rbnExport_CheckedChanged seeds the output box with a
 * default folder under the user's Documents folder. That handler also shows, hides and places the
 * signature, DSC-type and merge groups for each report. Grid clicks either keep one checked row
 * (for one report also recording its quarter, year and form) or set blnExitGrid, so that
 * CellValueChanged mirrors selected rows into a temporary selection table and shows a count. Every
 * branch keys on J_Var.J_pReportEnumIndex, so the same controls are reused with different captions
 * and positions per report.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using oracle = System.Data.OracleClient;
using Microsoft.Reporting.WinForms;
using PDFSignDll;
using TDSMAN.Classes;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Lets the user pick a base folder, then appends a fixed subfolder chosen by
        /// J_Var.J_pReportEnumIndex. For example, picking D:\Out under report 10061 sets the box to
        /// D:\Out\Form16-PartB. An empty result leaves txtOutputFolderPath unchanged and fills the
        /// prompt text instead.
        /// </summary>
        private void btnOutputFolderPath_Click(object sender, EventArgs e)
        {
            // Stays empty when a folder is chosen or when the report index matches none of the
            // cases. It is passed to J_UserMessage in every case after the switch.
            string strMessage = "";
            string strFolderPath = "";
            switch (J_Var.J_pReportEnumIndex)
            {
                case 10060: //Form 16 Certificate
                    // Only an exactly empty return value is treated as no folder chosen; no
                    // trimming is applied before the test.
                    strFolderPath = cmnService.J_OpenFolderDialog("Please choose the Output path.");
                    if (strFolderPath == "")
                    {
                        strMessage = "Select Folder to Save the Output File";
                    }
                    else
                    {
                        // Path.Combine adds the separator itself, so the chosen folder gives the
                        // same result with or without a trailing backslash.
                        txtOutputFolderPath.Text = Path.Combine(strFolderPath, "Form16");
                    }
                    break;
                case 10061: //Form 16 Part B Certificate
                    // Same flow as the case above; only the subfolder name differs.
                    strFolderPath = cmnService.J_OpenFolderDialog("Please choose the Output path.");
                    if (strFolderPath == "")
                    {
                        strMessage = "Select Folder to Save the Output File";
                    }
                    else
                    {
                        txtOutputFolderPath.Text = Path.Combine(strFolderPath, "Form16-PartB");
                    }
                    break;
                case 10050: //Form 16A
                    // The PDF reports use a different prompt text but follow the same empty-result
                    // rule.
                    strFolderPath = cmnService.J_OpenFolderDialog("Please choose the Output PDF path.");
                    if (strFolderPath == "")
                    {
                        strMessage = "Select Folder to Save the Output File";
                    }
                    else
                    {
                        txtOutputFolderPath.Text = Path.Combine(strFolderPath, "Form16A");
                    }
                    break;
                case 10070: //Form 16A[27Q]
                    strFolderPath = cmnService.J_OpenFolderDialog("Please choose the Output PDF path.");
                    if (strFolderPath == "")
                    {
                        strMessage = "Select Folder to Save the Output File";
                    }
                    else
                    {
                        // Square brackets are kept literally in the subfolder name; Windows allows
                        // them in folder names.
                        txtOutputFolderPath.Text = Path.Combine(strFolderPath, "Form16A[27Q]");
                    }
                    break;
                case 10080: //Form 27D[27EQ]
                    strFolderPath = cmnService.J_OpenFolderDialog("Please choose the Output PDF path.");
                    if (strFolderPath == "")
                    {
                        strMessage = "Select Folder to Save the Output File";
                    }
                    else
                    {
                        txtOutputFolderPath.Text = Path.Combine(strFolderPath, "Form27D[27EQ]");
                    }
                    break;
            }
            // Runs after the switch for every report index, including indices with no case here,
            // always with whatever strMessage holds.
            cmnService.J_UserMessage(strMessage, MessageBoxIcon.Information);
            // Puts focus back on the button once the dialogs have closed.
            btnOutputFolderPath.Select();
        }
 


        /// <summary>
        /// Only report 10061 reacts; for any other report the click does nothing. The chosen folder
        /// is trimmed and stored in txtCertificatePath, and an empty result keeps the previous
        /// value.
        /// </summary>
        private void btnCertificatePath_Click(object sender, EventArgs e)
        {
            string strMessage = "";
            switch (J_Var.J_pReportEnumIndex)
            {
                case 10061: //Form 16 Part B Certificate
                    // Here strMessage holds the chosen folder path, not a message to show.
                    strMessage = cmnService.J_OpenFolderDialog("Please choose the Traces Certificate path.");
                    if (strMessage == "")
                    {
                    }
                    else
                    {
                        txtCertificatePath.Text = strMessage.Trim();
                    }
                    break;
            }
        }
        /// <summary>
        /// Opens a file picker limited to .pfx files and copies the chosen full path into
        /// txtSignaturePath. Any exception raised here is shown to the user instead of leaving the
        /// click handler.
        /// </summary>
        private void btnSignaturePath_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "Certificate files *.pfx|*.pfx";
                dialog.Title = "Select a file";
                // ShowDialog blocks until the picker closes; any result other than OK, such as
                // Cancel, ends the handler without touching the text box.
                if (dialog.ShowDialog() != DialogResult.OK) return;
                txtSignaturePath.Text = dialog.FileName;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }
        /// <summary>
        /// Rearranges the dialog for the chosen output mode of each certificate report. Export mode
        /// shows the signature path, password and the DSC-type options. Printer mode hides those
        /// inputs but still shows the output folder. With neither radio button checked, the paths
        /// and password are cleared and the groups hidden. Report indices without a case here only
        /// get the resize at the end.
        /// </summary>
        private void rbnExport_CheckedChanged(object sender, EventArgs e)
        {
            string[] strPreFinyear;
            switch (J_Var.J_pReportEnumIndex)
            {
                case 10060:
                    if (rbnExport.Checked == true)
                    {
                        lblSignaturePath.Visible = true;
                        txtSignaturePath.Visible = true;
                        btnSignaturePath.Visible = true;
                        lblPassword.Visible = true;
                        txtSignaturePassword.Visible = true;
                        grpSort.Visible = true;
                        grpSort.Text = "Type of DSC";
                        rbnSort1.Visible = true;
                        rbnSort1.Text = "P12/PFX file";
                        rbnSort2.Visible = true;
                        rbnSort2.Text = "Windows Store";
                        // SpecialFolder.Personal resolves to the user's Documents folder on
                        // Windows, which is the root of the default output path.
                        string basePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        // Splitting on both brackets turns text of the form A[B] into "A", "B" and
                        // "", so index 1 picks the bracketed part. Text without '[' or ']' yields
                        // a single element, and indexing [1] then throws IndexOutOfRangeException,
                        // which this handler does not catch.
                        strPreFinyear = cmbCombo2.Text.Split(new[] { '[', ']' });
                        // Builds Documents\B_C\Form16, where B is the bracketed part of cmbCombo2
                        // and C is the text of cmbCombo1. For example, B = "P" and C = "Q" give
                        // Documents\P_Q\Form16.
                        txtOutputFolderPath.Text = Path.Combine(basePath, Path.Combine(strPreFinyear[1] + "_" + cmbCombo1.Text, "Form16"));
                        // In export mode the folder group is retitled for signature input; printer
                        // mode retitles it "Export to PDF".
                        grpExportToPDF.Text = "Digital Signature Details";
                        grpExportToPDF.Visible = true;
                        lblOutputFolderPath.Text = "Save to folder";
                        lblSignaturePath.Text = "Signature Path (P12 file)";
                        lblPassword.Text = "Password";
                        // Fixed pixel position; both the export and printer layouts of this report
                        // put the group at the same spot.
                        grpExportToPDF.Location = new Point(325, 92);
                    }
                    else if (rbnPrinter.Checked == true)
                    {
                        // Printer mode hides the DSC group and signature inputs but keeps their
                        // text, so switching back to export shows the earlier path and password
                        // again.
                        grpSort.Visible = false;
                        lblSignaturePath.Visible = false;
                        txtSignaturePath.Visible = false;
                        btnSignaturePath.Visible = false;
                        lblPassword.Visible = false;
                        txtSignaturePassword.Visible = false;
                        string basePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        strPreFinyear = cmbCombo2.Text.Split(new[] { '[', ']' });
                        txtOutputFolderPath.Text = Path.Combine(basePath, Path.Combine(strPreFinyear[1] + "_" + cmbCombo1.Text, "Form16"));
                        grpExportToPDF.Text = "Export to PDF";
                        grpExportToPDF.Visible = true;
                        lblOutputFolderPath.Text = "Save to folder";
                        grpExportToPDF.Location = new Point(325, 92);
                    }
                    else
                    {
                        // Clearing the paths and password here means the next switch to export or
                        // printer rebuilds the default folder and starts with an empty signature.
                        grpSort.Visible = false;
                        txtOutputFolderPath.Text = "";
                        txtSignaturePath.Text = "";
                        txtSignaturePassword.Text = "";
                        grpExportToPDF.Visible = false;
                    }
                    // For this report the resize also runs here, in addition to the one after the
                    // switch.
                    _form_resize._resize();
                    break;
                case 10061: //Form 16 Part B Certificate
                    if (rbnExport.Checked == true)
                    {
                        lblSignaturePath.Visible = true;
                        txtSignaturePath.Visible = true;
                        btnSignaturePath.Visible = true;
                        lblPassword.Visible = true;
                        txtSignaturePassword.Visible = true;
                        grpSort.Visible = true;
                        grpSort.Text = "Type of DSC";
                        // Unlike report 10060, this layout resizes grpSort to 307 by 37 and moves
                        // it to x 680, keeping its current y. The two DSC options are then laid
                        // out on one row at y 14.
                        grpSort.Height = 37; grpSort.Width = 307;
                        grpSort.Location = new Point(680, grpSort.Location.Y);

                        rbnSort1.Visible = true;
                        rbnSort1.Text = "P12/PFX file";
                        // The P12/PFX option is checked again each time export mode is entered,
                        // which replaces an earlier Windows Store choice.
                        rbnSort1.Checked = true;
                        rbnSort1.Location = new Point(rbnSort1.Location.X, 14);
                        rbnSort2.Visible = true;
                        rbnSort2.Text = "Windows Store";
                        rbnSort2.Location = new Point(150, 14);
                        string basePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        strPreFinyear = cmbCombo2.Text.Split(new[] { '[', ']' });
                        // Same default path rule as report 10060, with subfolder Form16-PartB.
                        txtOutputFolderPath.Text = Path.Combine(basePath, Path.Combine(strPreFinyear[1] + "_" + cmbCombo1.Text, "Form16-PartB"));
                        grpExportToPDF.Text = "Digital Signature Details";
                        grpExportToPDF.Visible = true;
                        lblOutputFolderPath.Text = "Save to folder";
                        lblSignaturePath.Text = "Signature Path (P12 file)";
                        lblPassword.Text = "Password";
                        // The merge group appears in both export and printer modes for this report
                        // and is hidden only when neither is checked.
                        grpMergeCertificate.Text = "Merge PDF with TRACES's Form16-Part A (optional)";
                        grpMergeCertificate.Visible = true;
                        lblForm16APartACertificatePath.Text = "TRACES's Form16-Part A folder path";
                        // Placed at y 173, below the output group at y 92.
                        grpMergeCertificate.Location = new Point(325, 173);

                    }
                    else if (rbnPrinter.Checked == true)
                    {
                        grpSort.Visible = false;
                        lblSignaturePath.Visible = false;
                        txtSignaturePath.Visible = false;
                        btnSignaturePath.Visible = false;
                        lblPassword.Visible = false;
                        txtSignaturePassword.Visible = false;
                        string basePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        strPreFinyear = cmbCombo2.Text.Split(new[] { '[', ']' });
                        txtOutputFolderPath.Text = Path.Combine(basePath, Path.Combine(strPreFinyear[1] + "_" + cmbCombo1.Text, "Form16-PartB"));
                        grpExportToPDF.Text = "Export to PDF";
                        grpExportToPDF.Visible = true;
                        lblOutputFolderPath.Text = "Save to folder";
                        grpMergeCertificate.Text = "Merge PDF with TRACES's Form16-Part A (optional)";
                        grpMergeCertificate.Visible = true;
                        lblForm16APartACertificatePath.Text = "TRACES's Form16-Part A folder path";
                        grpMergeCertificate.Location = new Point(325, 173);
                    }
                    else
                    {
                        grpSort.Visible = false;
                        txtOutputFolderPath.Text = "";
                        txtSignaturePath.Text = "";
                        txtSignaturePassword.Text = "";
                        grpExportToPDF.Visible = false;
                        // Only this report has a merge group to hide when no output mode is
                        // checked.
                        grpMergeCertificate.Visible = false;
                    }

                    // No resize is done inside this case; the resize after the switch still runs.
                    break;
                case 10050:
                    if (rbnExport.Checked == true)
                    {
                        lblSignaturePath.Visible = true;
                        txtSignaturePath.Visible = true;
                        btnSignaturePath.Visible = true;
                        lblPassword.Visible = true;
                        txtSignaturePassword.Visible = true;
                        grpSort.Visible = true;
                        grpSort.Text = "Type of DSC";
                        grpSort.Height = 37; grpSort.Width = 307;
                        grpSort.Location = new Point(680, grpSort.Location.Y);

                        rbnSort1.Visible = true;
                        rbnSort1.Text = "P12/PFX file";
                        rbnSort1.Checked = true;
                        rbnSort1.Location = new Point(rbnSort1.Location.X, 14);
                        rbnSort2.Visible = true;
                        rbnSort2.Text = "Windows Store";
                        rbnSort2.Location = new Point(150, 14);
                        string basePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        // Reports 10050, 10070 and 10080 take the bracketed part from cmbCombo3
                        // instead of cmbCombo2. The split rule is the same, and so is the
                        // exception when the text has no bracket.
                        strPreFinyear = cmbCombo3.Text.Split(new[] { '[', ']' });
                        txtOutputFolderPath.Text = Path.Combine(basePath, Path.Combine(strPreFinyear[1] + "_" + cmbCombo1.Text, "Form16A[26Q]"));
                        grpExportToPDF.Text = "Digital Signature Details";
                        grpExportToPDF.Visible = true;
                        lblOutputFolderPath.Text = "Save to folder";
                        lblSignaturePath.Text = "Signature Path (P12 file)";
                        lblPassword.Text = "Password";
                        // The export layout places the folder group at y 80; the printer layout
                        // places it at y 85.
                        grpExportToPDF.Location = new Point(325, 80);
                    }
                    else if (rbnPrinter.Checked == true)
                    {
                        grpSort.Visible = false;
                        lblSignaturePath.Visible = false;
                        txtSignaturePath.Visible = false;
                        btnSignaturePath.Visible = false;
                        lblPassword.Visible = false;
                        txtSignaturePassword.Visible = false;
                        string basePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        strPreFinyear = cmbCombo3.Text.Split(new[] { '[', ']' });
                        txtOutputFolderPath.Text = Path.Combine(basePath, Path.Combine(strPreFinyear[1] + "_" + cmbCombo1.Text, "Form16A[26Q]"));
                        grpExportToPDF.Text = "Export to PDF";
                        grpExportToPDF.Visible = true;
                        lblOutputFolderPath.Text = "Save to folder";
                        grpExportToPDF.Location = new Point(325, 85);
                    }
                    else
                    {
                        grpSort.Visible = false;
                        txtOutputFolderPath.Text = "";
                        txtSignaturePath.Text = "";
                        txtSignaturePassword.Text = "";
                        grpExportToPDF.Visible = false;
                    }
                    break;
                case 10070:
                    if (rbnExport.Checked == true)
                    {
                        lblSignaturePath.Visible = true;
                        txtSignaturePath.Visible = true;
                        btnSignaturePath.Visible = true;
                        lblPassword.Visible = true;
                        txtSignaturePassword.Visible = true;
                        grpSort.Visible = true;
                        grpSort.Text = "Type of DSC";
                        grpSort.Height = 37; grpSort.Width = 307;
                        grpSort.Location = new Point(680, grpSort.Location.Y);

                        rbnSort1.Visible = true;
                        rbnSort1.Text = "P12/PFX file";
                        rbnSort1.Checked = true;
                        rbnSort1.Location = new Point(rbnSort1.Location.X, 14);
                        rbnSort2.Visible = true;
                        rbnSort2.Text = "Windows Store";
                        rbnSort2.Location = new Point(150, 14);
                        string basePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        strPreFinyear = cmbCombo3.Text.Split(new[] { '[', ']' });
                        // Only the subfolder name, Form16A[27Q], differs from the 10050 layout.
                        txtOutputFolderPath.Text = Path.Combine(basePath, Path.Combine(strPreFinyear[1] + "_" + cmbCombo1.Text, "Form16A[27Q]"));
                        grpExportToPDF.Text = "Digital Signature Details";
                        grpExportToPDF.Visible = true;
                        lblOutputFolderPath.Text = "Save to folder";
                        lblSignaturePath.Text = "Signature Path (P12 file)";
                        lblPassword.Text = "Password";
                        grpExportToPDF.Location = new Point(325, 80);
                    }
                    else if (rbnPrinter.Checked == true)
                    {
                        grpSort.Visible = false;
                        lblSignaturePath.Visible = false;
                        txtSignaturePath.Visible = false;
                        btnSignaturePath.Visible = false;
                        lblPassword.Visible = false;
                        txtSignaturePassword.Visible = false;
                        string basePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        strPreFinyear = cmbCombo3.Text.Split(new[] { '[', ']' });
                        txtOutputFolderPath.Text = Path.Combine(basePath, Path.Combine(strPreFinyear[1] + "_" + cmbCombo1.Text, "Form16A[27Q]"));
                        grpExportToPDF.Text = "Export to PDF";
                        grpExportToPDF.Visible = true;
                        lblOutputFolderPath.Text = "Save to folder";

                        grpExportToPDF.Location = new Point(325, 85);
                    }
                    else
                    {
                        grpSort.Visible = false;
                        txtOutputFolderPath.Text = "";
                        txtSignaturePath.Text = "";
                        txtSignaturePassword.Text = "";
                        grpExportToPDF.Visible = false;
                    }
                    break;
                case 10080:
                    if (rbnExport.Checked == true)
                    {
                        lblSignaturePath.Visible = true;
                        txtSignaturePath.Visible = true;
                        btnSignaturePath.Visible = true;
                        lblPassword.Visible = true;
                        txtSignaturePassword.Visible = true;
                        grpSort.Visible = true;
                        grpSort.Text = "Type of DSC";
                        grpSort.Height = 37; grpSort.Width = 307;
                        grpSort.Location = new Point(680, grpSort.Location.Y);

                        rbnSort1.Visible = true;
                        rbnSort1.Text = "P12/PFX file";
                        rbnSort1.Checked = true;
                        rbnSort1.Location = new Point(rbnSort1.Location.X, 14);
                        rbnSort2.Visible = true;
                        rbnSort2.Text = "Windows Store";
                        rbnSort2.Location = new Point(150, 14);
                        string basePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        strPreFinyear = cmbCombo3.Text.Split(new[] { '[', ']' });
                        // Only the subfolder name, Form27D[27EQ], differs from the 10050 layout.
                        txtOutputFolderPath.Text = Path.Combine(basePath, Path.Combine(strPreFinyear[1] + "_" + cmbCombo1.Text, "Form27D[27EQ]"));
                        grpExportToPDF.Text = "Digital Signature Details";
                        grpExportToPDF.Visible = true;
                        lblOutputFolderPath.Text = "Save to folder";
                        lblSignaturePath.Text = "Signature Path (P12 file)";
                        lblPassword.Text = "Password";
                        grpExportToPDF.Location = new Point(325, 80);
                    }
                    else if (rbnPrinter.Checked == true)
                    {
                        grpSort.Visible = false;
                        lblSignaturePath.Visible = false;
                        txtSignaturePath.Visible = false;
                        btnSignaturePath.Visible = false;
                        lblPassword.Visible = false;
                        txtSignaturePassword.Visible = false;
                        string basePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        strPreFinyear = cmbCombo3.Text.Split(new[] { '[', ']' });
                        txtOutputFolderPath.Text = Path.Combine(basePath, Path.Combine(strPreFinyear[1] + "_" + cmbCombo1.Text, "Form27D[27EQ]"));
                        grpExportToPDF.Text = "Export to PDF";
                        grpExportToPDF.Visible = true;
                        lblOutputFolderPath.Text = "Save to folder";
                        grpExportToPDF.Location = new Point(325, 85);
                    }
                    else
                    {
                        grpSort.Visible = false;
                        txtOutputFolderPath.Text = "";
                        txtSignaturePath.Text = "";
                        txtSignaturePassword.Text = "";
                        grpExportToPDF.Visible = false;
                    }

                    break;
            }
            // Runs after every case, and also for unknown report indices, so the form layout
            // follows the visibility changes made above.
            _form_resize._resize();
        }
 
        /// <summary>
        /// Sets the tooltip on every mouse move over the label. SetToolTip replaces any text
        /// already set for the same control.
        /// </summary>
        private void lblSelected_MouseMove(object sender, MouseEventArgs e)
        {
            ToolTip.SetToolTip(lblSelected, "Click here to View selected records");
        }
        /// <summary>
        /// Clears strSelectedLabel and removes every tooltip held by this ToolTip component, not
        /// only the one on lblSelected.
        /// </summary>
        private void lblSelected_MouseLeave(object sender, EventArgs e)
        {
            strSelectedLabel = "";
            ToolTip.RemoveAll();
        }

        /// <summary>
        /// Opens the viewer of selected records modally, so this dialog waits until the viewer
        /// closes.
        /// </summary>
        private void lblSelected_Click(object sender, EventArgs e)
        {
            FormTrn.TrnViewSelectedReportGridItems frmTrnViewSelectedReportGridItems = new FormTrn.TrnViewSelectedReportGridItems();
            frmTrnViewSelectedReportGridItems.StartPosition = FormStartPosition.CenterScreen;
            frmTrnViewSelectedReportGridItems.ShowDialog();
        }

        /// <summary>
        /// Handles grid clicks in three ways. For reports 20130, 20140 and 20199 it keeps one
        /// checked row. For 20190 it does the same and also stores the row's quarter, financial
        /// year and form number. For other reports, a header click clears the stored selection, and
        /// every click sets blnExitGrid for CellValueChanged.
        /// </summary>
        private void grdvNewDescription_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (J_Var.J_pReportEnumIndex == 20130 || J_Var.J_pReportEnumIndex == 20140 || J_Var.J_pReportEnumIndex == 20199)
                {
                    // RowIndex is -1 for a column-header click, which these reports ignore.
                    if (e.RowIndex != -1)
                    {
                        foreach (DataGridViewRow row in grdvNewDescription.Rows)
                        {
                            // Unchecks every row first, treating null as unchecked. A value that
                            // is not a bool throws InvalidCastException, which the catch below
                            // reports.
                            if ((row.Cells[0].Value == null) || ((bool)row.Cells[0].Value) == true)
                                row.Cells[0].Value = false;
                        }
                        DataGridViewCheckBoxCell ch1 = grdvNewDescription.Rows[e.RowIndex].Cells[0] as DataGridViewCheckBoxCell;
                        if (ch1.Value == null || ((bool)ch1.Value) == false)
                        {
                            // With MultiSelect off, the clicked row becomes the only selected row,
                            // so at most one row stays checked.
                            grdvNewDescription.MultiSelect = false;
                            grdvNewDescription.Rows[e.RowIndex].Selected = true; ch1.Value = true;
                        }
                        else
                        {
                            grdvNewDescription.Rows[e.RowIndex].Selected = false; ch1.Value = false;
                        }
                    }
                    // Returns before blnExitGrid is set, so these reports never copy rows into the
                    // temporary selection table.
                    return;
                }
                if (J_Var.J_pReportEnumIndex == 20190)
                {
                    if (e.RowIndex != -1)
                    {
                        foreach (DataGridViewRow row in grdvNewDescription.Rows)
                        {
                            if ((row.Cells[0].Value == null) || ((bool)row.Cells[0].Value) == true)
                                row.Cells[0].Value = false;
                        }
                        DataGridViewCheckBoxCell ch1 = grdvNewDescription.Rows[e.RowIndex].Cells[0] as DataGridViewCheckBoxCell;
                        if (ch1.Value == null || ((bool)ch1.Value) == false)
                        {
                            grdvNewDescription.MultiSelect = false;
                            grdvNewDescription.Rows[e.RowIndex].Selected = true; ch1.Value = true;
                        }
                        else
                        {
                            grdvNewDescription.Rows[e.RowIndex].Selected = false; ch1.Value = false;
                        }
                        // Column 4 supplies the quarter, column 2 the financial year and column 3
                        // the form number; all three are stored below into Quarter, FinancialYear
                        // and FormNo.
                        DataGridViewCell ch2 = grdvNewDescription.Rows[e.RowIndex].Cells[4];
                        DataGridViewCell ch3 = grdvNewDescription.Rows[e.RowIndex].Cells[2];
                        DataGridViewCell ch4 = grdvNewDescription.Rows[e.RowIndex].Cells[3];
                        // Form "24Q" captions rbnSort3 "Employee"; any other value, including an
                        // empty cell, captions it "Deductee".
                        if (Convert.ToString(ch4.Value) == "24Q")
                            rbnSort3.Text = "Employee";
                        else
                            rbnSort3.Text = "Deductee";
                        // Only quarter "Q4" of form "24Q" adds the "Salary Details" option,
                        // growing grpSort to 118 pixels to fit it. In any other case that option
                        // is hidden, the group shrinks to 99, and rbnSort1 is checked so the
                        // hidden option cannot remain the chosen one.
                        if (Convert.ToString(ch2.Value) == "Q4" && Convert.ToString(ch4.Value) == "24Q")
                        {
                            rbnSort4.Visible = true;
                            rbnSort4.Text = "Salary Details";
                            grpSort.Height = 118;
                        }

                        else
                        {
                            rbnSort1.Checked = true;
                            rbnSort4.Visible = false;
                            grpSort.Height = 99;
                        }
                        Quarter = Convert.ToString(ch2.Value);
                        FinancialYear = Convert.ToString(ch3.Value);
                        FormNo = Convert.ToString(ch4.Value);
                    }
                    return;
                }
                // A header click empties the temporary selection table and resets the select-all
                // box and the count label.
                if (e.RowIndex < 0)
                {
                    dmlService.J_ExecSql("DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED);
                    chkNewSelectDeselect.Checked = false;
                    lblCertificateShowSelected.Visible = false;
                }
                // Set on every click for the remaining reports; CellValueChanged does nothing with
                // the temporary table until this is true.
                blnExitGrid = true;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Enter in the grid moves focus to the OK button.
        /// </summary>
        private void grdvNewDescription_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                BtnOK.Focus();
        }

        /// <summary>
        /// Rebuilds dependent lists when a grid cell value changes. Once blnExitGrid is set, it
        /// also mirrors the selected rows into the temporary selection table. Reports 20090 and
        /// 20200 rebuild the section checklist from the rows selected in grdvDescription. Reports
        /// 20130, 20140, 20190 and 20199 return at once.
        /// </summary>
        private void grdvNewDescription_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            switch (J_Var.J_pReportEnumIndex)
            {

                case 20090:
                    // An empty id string means no rows are selected in grdvDescription, so the
                    // section list is hidden.
                    if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")
                    {
                        grpCheckedListBox1.Visible = false;
                    }
                    else
                    {
                        // Index 0 counts as no company chosen; an entry at index 1 or above is
                        // needed.
                        if (cmbCombo1.SelectedIndex < 1)
                        {
                            grpCheckedListBox1.Visible = false;
                            return;
                        }
                        // When the date check fails, the list is hidden without a message, since
                        // J_ShowMessage.NO is passed.
                        if (dtService.J_IsDateGreater(ref mskFromDate, ref mskToDate, J_ShowMessage.NO) == false)
                        {
                            grpCheckedListBox1.Visible = false;
                            return;
                        }
                        // Lists each section once that has deductee rows whose payment date lies
                        // in the from–to range, both ends inclusive. It goes through the challan
                        // and basic-info joins. The company id is the item data of the chosen
                        // cmbCombo1 entry.
                        strSQL = "SELECT DISTINCT MST_SECTION.SECTION_ID,"
                                        + "            MST_SECTION.SECTION_NO"
                                        + "      FROM   MST_SECTION,"
                                        + "            TRN_BASIC_INFO,"
                                        + "            TRN_CHALLAN,"
                                        + "            TRN_DEDUCTEE_DETAILS"
                                        + "      WHERE  TRN_CHALLAN.BASIC_INFO_ID          = TRN_BASIC_INFO.BASIC_INFO_ID"
                                        + "      AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID"
                                        + "      AND    MST_SECTION.SECTION_ID             = TRN_DEDUCTEE_DETAILS.SECTION_ID"
                                        + "      AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator()
                                        + "      AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskToDate) + cmnService.J_DateOperator()
                                        + "      AND    TRN_BASIC_INFO.COMPANY_ID          = " + Convert.ToInt32(VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " ";
                        // Restricts the rows to parties whose ids are selected in grdvDescription;
                        // the id string is placed inside IN ( ) as returned.
                        strSQL = strSQL + "     AND    TRN_DEDUCTEE_DETAILS.PARTY_ID IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") ";
                        // If populating fails, the handler stops and the group keeps its current
                        // visibility.
                        if (TdsMan.T_PopulateListBox(dmlService.J_pCommand, strSQL, ref clbListBox1) == false) return;
                        grpCheckedListBox1.Visible = true;
                        grpCheckedListBox1.Text = "Select Section No.";
                        clbListBox1.Visible = true;
                        // Every listed section starts checked.
                        for (int iCount = 0; iCount <= clbListBox1.Items.Count - 1; iCount++)
                        {
                            clbListBox1.SetItemCheckState(iCount, CheckState.Checked);
                        }
                    }
                    break;
                // These reports return before the blnExitGrid check, so cell changes never reach
                // the temporary table for them.
                case 20130:
                    return;
                case 20140:
                    return;
                case 20190:
                    return;
                case 20199:
                    return;
                case 20200:
                    // All four combos need an entry beyond index 0 before any list is built;
                    // otherwise the group is hidden.
                    if (cmbCombo1.SelectedIndex < 1 || cmbCombo2.SelectedIndex < 1 ||
                        cmbCombo3.SelectedIndex < 1 || cmbCombo4.SelectedIndex < 1)
                    {
                        grpCheckedListBox1.Visible = false;
                        return;
                    }

                    else
                    {
                        if (cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) == "")
                        {
                            grpCheckedListBox1.Visible = false;
                        }
                        else
                        {
                            // Matches payment dates, formatted as month and year, against the ids
                            // selected in grdvDescription, so those ids must be in that MMYYYY
                            // form. Only deductee rows with CHALLAN_ID 0 count, and sections are
                            // ordered by id.
                            strSQL = "SELECT DISTINCT MST_SECTION.SECTION_ID,"
                                          + "            MST_SECTION.SECTION_NO"
                                          + "      FROM   TRN_DEDUCTEE_DETAILS"
                                          + "             INNER JOIN MST_SECTION"
                                          + "             ON TRN_DEDUCTEE_DETAILS.SECTION_ID  = MST_SECTION.SECTION_ID"
                                          + "      WHERE  " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatMMYYYY) + " IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ")"
                                          + "      AND    TRN_DEDUCTEE_DETAILS.CHALLAN_ID = 0"
                                          + "     ORDER BY MST_SECTION.SECTION_ID ";
                            if (TdsMan.T_PopulateListBox(dmlService.J_pCommand, strSQL, ref clbListBox1) == false) return;
                            grpCheckedListBox1.Visible = true;
                            grpCheckedListBox1.Text = "Select Section No.";
                            // Moves the group to a fixed place for this report.
                            grpCheckedListBox1.Location = new Point(650, 44);
                            clbListBox1.Visible = true;
                            for (int iCount = 0; iCount <= clbListBox1.Items.Count - 1; iCount++)
                            {
                                clbListBox1.SetItemCheckState(iCount, CheckState.Checked);
                            }
                        }
                    }
                    break;
            }
            // Until a click has set blnExitGrid, value changes leave the temporary table alone.
            if (blnExitGrid == false) return;
            if (grdvNewDescription.RowCount > 0)
            {
                foreach (DataGridViewRow row in grdvNewDescription.Rows)
                {
                    // Tests whether cell 0 of the row is selected (highlighted), not its checkbox
                    // value.
                    if (row.Cells[0].Selected)
                    {
                        // blnTextGrid picks the key. When false, rows are keyed by the integer
                        // ITEM_ID from column 1, with the name built from column 3, " - " and
                        // column 2. When true, rows are keyed only by the name built from column
                        // 1, " - " and column 2.
                        if (blnTextGrid == false)
                        {
                            // Toggles membership: an absent item is inserted and a present one
                            // deleted. For example, a selected row with ITEM_ID 7 is added on one
                            // change and removed on the next.
                            if (dmlService.J_ReturnNoOfRows("SELECT * FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " WHERE ITEM_ID = " + cmnService.J_ReturnInt32Value(Convert.ToString(row.Cells[1].Value)), J_QueryType.DirectQuery) == 0)
                            {
                                // Both text parts of the name go through J_ReplaceQuote before
                                // being placed between single quotes in the statement.
                                strSQL = "INSERT INTO " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + "(ITEM_ID,ITEM_NAME) VALUES(" + (cmnService.J_ReturnInt32Value(Convert.ToString(row.Cells[1].Value))) + ",'" + (cmnService.J_ReplaceQuote(Convert.ToString(row.Cells[3].Value)) + " - " + cmnService.J_ReplaceQuote(Convert.ToString(row.Cells[2].Value))) + "')";
                                dmlService.J_ExecSql(strSQL);
                            }
                            else
                            {
                                strSQL = "DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " WHERE ITEM_ID = " + (cmnService.J_ReturnInt32Value(Convert.ToString(row.Cells[1].Value))) + "";
                                dmlService.J_ExecSql(strSQL);
                            }
                        }
                        else
                        {
                            // Uses the same toggle rule as above, matching on the full name
                            // string, so two rows with the same name share one entry.
                            if (dmlService.J_ReturnNoOfRows("SELECT * FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " WHERE ITEM_NAME ='" + (cmnService.J_ReplaceQuote(Convert.ToString(row.Cells[1].Value)) + " - " + cmnService.J_ReplaceQuote(Convert.ToString(row.Cells[2].Value))) + "'", J_QueryType.DirectQuery) == 0)
                            {
                                strSQL = "INSERT INTO " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + "(ITEM_NAME) VALUES('" + (cmnService.J_ReplaceQuote(Convert.ToString(row.Cells[1].Value)) + " - " + cmnService.J_ReplaceQuote(Convert.ToString(row.Cells[2].Value))) + "')";
                                dmlService.J_ExecSql(strSQL);
                            }
                            else
                            {
                                strSQL = "DELETE FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED + " WHERE ITEM_NAME ='" + (cmnService.J_ReplaceQuote(Convert.ToString(row.Cells[1].Value)) + " - " + cmnService.J_ReplaceQuote(Convert.ToString(row.Cells[2].Value))) + "'";
                                dmlService.J_ExecSql(strSQL);
                            }
                        }
                    }
                }
                // Recounts after all rows are processed. A result of 3 shows "3 record(s)
                // selected", and a result of 0 hides the label.
                intCount = dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM " + TDSMAN.Classes.TDSMAN.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED, J_QueryType.DirectQuery);
                if (intCount > 0)
                {
                    lblCertificateShowSelected.Visible = true;
                    lblCertificateShowSelected.Text = Convert.ToString(intCount) + " record(s) selected";
                }
                else
                    lblCertificateShowSelected.Visible = false;
            }
        }

        /// <summary>
        /// Committing the pending edit on a dirty cell makes a checkbox click raise
        /// CellValueChanged at once, instead of only when the cell loses focus. The handler above
        /// relies on this.
        /// </summary>
        private void grdvNewDescription_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (grdvNewDescription.IsCurrentCellDirty)
            {
               
                grdvNewDescription.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
    }
}
