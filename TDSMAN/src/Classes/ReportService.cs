using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using TDSMAN.FormRpt;

namespace TDSMAN.Classes
{
    /// <summary>
    /// Fills Crystal reports and the report dialog's selection grids from SQL through the data
    /// layer, previews a report in RptPreview and exports it to a file.
    /// </summary>
    public class ReportService
    {
        private DMLService dmlService = new DMLService();
        private CommonService cmnService = new CommonService();

        /// <summary>The rows last shown by J_PopulateGridView; the search box filters its first table.</summary>
        public DataSet J_pGridDataSet { get; private set; }

        /// <summary>
        /// True when the grid is searched on several columns at once, so the search box only
        /// filters; no caller in this source sets it, so the single-column search runs.
        /// </summary>
        public bool J_pGridMultipleColumnStyle { get; set; }

        /// <summary>
        /// Fills the report from the query, sets its text objects from the name/value pairs and
        /// shows it in a preview window beside the calling form.
        /// </summary>
        public void J_PreviewReport(ref ReportClass rptReport, Form frmCaller, string strSQL, string[,] strTextObjects = null)
        {
            try
            {
                DataSet dsReport = dmlService.J_ExecSqlReturnDataSet(strSQL);
                if (dsReport == null || dsReport.Tables.Count == 0 || dsReport.Tables[0].Rows.Count == 0)
                {
                    cmnService.J_UserMessage("Record not found.\nPreview not available");
                    return;
                }
                rptReport.SetDataSource(dsReport.Tables[0]);
                J_PreviewReport(rptReport, frmCaller, strTextObjects);
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>Shows a report whose tables the caller has already filled.</summary>
        public void J_PreviewReport(ref ReportClass rptReport, Form frmCaller, DataSet dsReport, string[,] strTextObjects)
        {
            try
            {
                rptReport.SetDataSource(dsReport);
                J_PreviewReport(rptReport, frmCaller, strTextObjects);
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

        private void J_PreviewReport(ReportClass rptReport, Form frmCaller, string[,] strTextObjects)
        {
            J_SetTextObjects(rptReport, strTextObjects);
            RptPreview frmPreview = new RptPreview();
            frmPreview.CRViewer.ReportSource = rptReport;
            if (frmCaller != null)
            {
                frmPreview.Text = frmCaller.Text;
                if (frmCaller.IsMdiChild)
                    frmPreview.MdiParent = frmCaller.MdiParent;
                else
                    frmPreview.Owner = frmCaller;
            }
            frmPreview.Show();
        }

        /// <summary>
        /// Fills the report from the query and writes it to <folder>\<file name>.<format>. Returns
        /// false, after telling the user, when the file cannot be written.
        /// </summary>
        public bool J_ExportReport(ref ReportClass rptReport, Form frmCaller, string strSQL, string strFormat, string strFileName, string strFolderPath)
        {
            try
            {
                if (!string.Equals(strFormat, "pdf", StringComparison.OrdinalIgnoreCase))
                {
                    cmnService.J_UserMessage("Export format not supported : " + strFormat);
                    return false;
                }
                DataSet dsReport = dmlService.J_ExecSqlReturnDataSet(strSQL);
                if (dsReport != null && dsReport.Tables.Count > 0)
                    rptReport.SetDataSource(dsReport.Tables[0]);
                Directory.CreateDirectory(strFolderPath);
                rptReport.ExportToDisk(ExportFormatType.PortableDocFormat, Path.Combine(strFolderPath, strFileName + "." + strFormat));
                return true;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
        }

        private static void J_SetTextObjects(ReportClass rptReport, string[,] strTextObjects)
        {
            if (strTextObjects == null) return;
            for (int i = 0; i <= strTextObjects.GetUpperBound(0); i++)
                ((TextObject)rptReport.ReportDefinition.ReportObjects[strTextObjects[i, 0]]).Text = strTextObjects[i, 1];
        }

        /// <summary>
        /// Shows the query's rows in the grid, with a tick column first when blnCheckBox is set.
        /// Each row of strHeader sets one data column as J_GridColumnSetting orders it (header,
        /// width, format, "R" = right aligned, null text, "T"/"F" = visible, "fill"); the visible
        /// headers become the search choices in cmbSearch.
        /// </summary>
        public void J_PopulateGridView(DataGridView grdView, string strSQL, string[,] strHeader, ref ComboBox cmbSearch, bool blnCheckBox, J_Reports enmReport)
        {
            J_PopulateGridView(grdView, strSQL, strHeader, ref cmbSearch, blnCheckBox);
        }

        /// <summary>With no search box, and with the tick column the rows are picked in.</summary>
        public void J_PopulateGridView(DataGridView grdView, string strSQL, string[,] strHeader)
        {
            ComboBox cmbSearch = null;
            J_PopulateGridView(grdView, strSQL, strHeader, ref cmbSearch, true);
        }

        public void J_PopulateGridView(DataGridView grdView, string strSQL, string[,] strHeader, ref ComboBox cmbSearch, bool blnCheckBox)
        {
            try
            {
                J_pGridDataSet = dmlService.J_ExecSqlReturnDataSet(strSQL);
                DataTable dtGrid = J_pGridDataSet.Tables[0];
                grdView.DataSource = null;
                grdView.Columns.Clear();
                grdView.AutoGenerateColumns = false;
                grdView.AllowUserToAddRows = false;
                grdView.RowHeadersVisible = false;
                if (blnCheckBox)
                    grdView.Columns.Add(new DataGridViewCheckBoxColumn { Name = "colSelect", HeaderText = "", Width = 30 });
                if (cmbSearch != null) cmbSearch.Items.Clear();
                for (int i = 0; i < dtGrid.Columns.Count; i++)
                {
                    DataGridViewColumn col = new DataGridViewTextBoxColumn();
                    col.Name = dtGrid.Columns[i].ColumnName;
                    col.DataPropertyName = dtGrid.Columns[i].ColumnName;
                    col.HeaderText = dtGrid.Columns[i].ColumnName;
                    col.ReadOnly = true;
                    grdView.Columns.Add(col);
                    if (i > strHeader.GetUpperBound(0)) continue;
                    col.HeaderText = strHeader[i, (int)J_GridColumnSetting.HeaderText];
                    col.Width = Math.Max(col.MinimumWidth, cmnService.J_ReturnInt32Value(strHeader[i, (int)J_GridColumnSetting.Width]));
                    if (strHeader[i, (int)J_GridColumnSetting.Alignment] == "R")
                        col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    col.DefaultCellStyle.NullValue = strHeader[i, (int)J_GridColumnSetting.NullToText];
                    col.Visible = strHeader[i, (int)J_GridColumnSetting.Visible] != "F";
                    if (strHeader[i, (int)J_GridColumnSetting.AutoSizeMode] == "fill")
                        col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    if (col.Visible && cmbSearch != null) cmbSearch.Items.Add(col.HeaderText);
                }
                grdView.DataSource = dtGrid;
                if (cmbSearch != null && cmbSearch.Items.Count > 0) cmbSearch.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Moves to the first row whose column named in cmbSearch starts with (Incremental) or
        /// contains (Embedded) the text.
        /// </summary>
        public void J_SearchOnDataGridView(ref DataGridView grdView, ref ComboBox cmbSearch, string strText, J_SearchType enmSearchType)
        {
            if (string.IsNullOrEmpty(strText) || grdView.Rows.Count == 0) return;
            DataGridViewColumn colSearch = null;
            foreach (DataGridViewColumn col in grdView.Columns)
            {
                if (!col.Visible || col is DataGridViewCheckBoxColumn) continue;
                if (cmbSearch != null && col.HeaderText == cmbSearch.Text) { colSearch = col; break; }
                if (colSearch == null) colSearch = col;
            }
            if (colSearch == null) return;
            foreach (DataGridViewRow row in grdView.Rows)
            {
                string strValue = Convert.ToString(row.Cells[colSearch.Index].Value);
                bool blnFound = enmSearchType == J_SearchType.Incremental
                    ? strValue.StartsWith(strText, StringComparison.OrdinalIgnoreCase)
                    : strValue.IndexOf(strText, StringComparison.OrdinalIgnoreCase) >= 0;
                if (blnFound)
                {
                    grdView.CurrentCell = row.Cells[colSearch.Index];
                    return;
                }
            }
        }
    }
}
