/*
 * Builds RDLC report previews that contain sub-reports, and can write them to PDF instead of
 * showing them. Each public preview method runs the main SQL. Only when its first table has rows
 * does the method set the report parameters, bind that table under the caller's dataset name,
 * attach a SubreportProcessing handler and render. It then either shows the preview as a child of
 * this form's MDI parent or exports it through ExportRDLCToPDF. The handlers run the SQL chosen
 * for a sub-report, keep only the rows whose DEDUCTEE_ID or EMPLOYEE_ID equals the parent value
 * passed in the sub-report's parameters, and bind the result as "DataSet1". A combo-box filler and
 * the form's Dispose override share this partial class.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using TDSMAN.Classes;


namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        //----------------------------------------new code for rdlc preview with sub report from here
        public bool J_PreviewReportWithSubReportRDLCForm16_new(
    string ReportPath,
    string DataSetName,
    string SQLQueryString,
    string[,] ReportParameterNameANDValue,
    string SubReport1, string SubreportSQL1,
    string SubReport2, string SubreportSQL2,
    string SubReport3, string SubreportSQL3,
    string SubReport4, string SubreportSQL4,
    string SubReport5, string SubreportSQL5,
    string ExportPDFPath)
        {
            // Step 1: Preview form setup
            FormRptRDLC.RptPreviewRDLC frm = new FormRptRDLC.RptPreviewRDLC();
            // Local mode makes the viewer render the RDLC itself, using only the data sources
            // added to LocalReport below.
            frm.reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
            // The relative path is joined to the startup folder by plain concatenation, with no
            // separator added, so it must start with a backslash; for example "C:\App" +
            // "\Rpt\F16.rdlc" gives "C:\App\Rpt\F16.rdlc".
            frm.reportViewer1.LocalReport.ReportPath =
                System.Windows.Forms.Application.StartupPath + ReportPath;

            // Step 2: Main dataset
            DataSet objDataSet = dmlService.J_ExecSqlReturnDataSet(SQLQueryString);

            // Only the first table is checked and bound. A query that returns no rows skips all
            // viewer setup, and the method returns false without opening the form.
            if (objDataSet.Tables[0].Rows.Count > 0)
            {
                // Set parameters
                if (ReportParameterNameANDValue != null)
                {
                    // GetUpperBound(0) is the last row index, so an n-by-2 array gives n
                    // parameters, with the name in column 0 and the value in column 1; a null
                    // array sets none.
                    for (int i = 0; i <= ReportParameterNameANDValue.GetUpperBound(0); i++)
                    {
                        Microsoft.Reporting.WinForms.ReportParameter p =
                            new Microsoft.Reporting.WinForms.ReportParameter(
                                ReportParameterNameANDValue[i, 0],
                                ReportParameterNameANDValue[i, 1]);
                        // Parameters are applied one by one, each in its own SetParameters call.
                        frm.reportViewer1.LocalReport.SetParameters(p);
                    }
                }

                var dataSource = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName,
                                                                                   objDataSet.Tables[0]);
                // Clearing first leaves the viewer with just the one main data source, under
                // DataSetName, which must match the dataset name inside the RDLC.
                frm.reportViewer1.LocalReport.DataSources.Clear();
                frm.reportViewer1.LocalReport.DataSources.Add(dataSource);
                frm.reportViewer1.LocalReport.Refresh();

                // Step 3: Subreport handler
                frm.reportViewer1.LocalReport.SubreportProcessing +=
                    new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler((sender, e) =>
                    {
                        // Diagnostic output only; it goes to the console, not to the user.
                        Console.WriteLine("Subreport triggered: " + e.ReportPath);

                        // The sub-report path from the event is compared exactly and
                        // case-sensitively, and the first match wins, so if two SubReport
                        // arguments are equal the earlier SQL is used.
                        string sqlToUse = null;
                        if (e.ReportPath == SubReport1) sqlToUse = SubreportSQL1;
                        else if (e.ReportPath == SubReport2) sqlToUse = SubreportSQL2;
                        else if (e.ReportPath == SubReport3) sqlToUse = SubreportSQL3;
                        else if (e.ReportPath == SubReport4) sqlToUse = SubreportSQL4;
                        else if (e.ReportPath == SubReport5) sqlToUse = SubreportSQL5;

                        // A path with no match, or a match whose SQL is empty, only gets a log
                        // line and no data source is added for it.
                        if (!string.IsNullOrEmpty(sqlToUse))
                        {
                            // The Form16 handler filters on EMPLOYEE_ID instead of DEDUCTEE_ID.
                            LocalReport_SubreportProcessingForm16(sender, e, sqlToUse);
                        }
                        else
                        {
                            Console.WriteLine("No SQL assigned for " + e.ReportPath);
                        }
                    });

                // Rendering starts here, so the handler has to be attached above for sub-report
                // events to reach it.
                frm.reportViewer1.RefreshReport();

                // Step 4: Export or show
                if (string.IsNullOrEmpty(ExportPDFPath))
                {
                    // The preview opens as a sibling child window under this dialog's MDI parent.
                    frm.MdiParent = this.MdiParent;
                    frm.Show();
                }
                else
                {
                    // In export mode the form is never shown. ExportRDLCToPDF handles its own
                    // errors, so this method still returns true when the PDF write fails.
                    ExportRDLCToPDF(frm.reportViewer1.LocalReport, ExportPDFPath);
                }

                // True only means the main query returned rows, not that the preview or export
                // worked.
                return true;
            }
            else
            {
                // Shown when the main query returns zero rows; the caller gets false and no form
                // is created.
                cmnService.J_UserMessage("Record not found.\nPreview not available");
                return false;
            }
        }
        // Generic 5-sub-report method
        public bool J_PreviewReportWithSubReportRDLC(
            string ReportPath,
            string DataSetName,
            string SQLQueryString,
            string[,] ReportParameterNameANDValue,
            string SubReportPath1, string SubreportSQL1,
            string SubReportPath2, string SubreportSQL2,
            string SubReportPath3, string SubreportSQL3,
            string SubReportPath4, string SubreportSQL4,
            string SubReportPath5, string SubreportSQL5,
            string ExportPDFPath)
        {
            // This is the multi-handler variant: it registers one path-guarded handler per
            // non-blank sub-report path, rather than a single dispatcher.
            FormRptRDLC.RptPreviewRDLC frm = new FormRptRDLC.RptPreviewRDLC();
            frm.reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
            frm.reportViewer1.LocalReport.ReportPath = System.Windows.Forms.Application.StartupPath + ReportPath;

            // The empty DataSet created here is replaced by the query result on the next line.
            DataSet objDataSet = new DataSet();
            objDataSet = dmlService.J_ExecSqlReturnDataSet(SQLQueryString);

            if (objDataSet.Tables[0].Rows.Count > 0)
            {
                // Set parameters
                if (ReportParameterNameANDValue != null)
                {
                    for (int i = 0; i <= ReportParameterNameANDValue.GetUpperBound(0); i++)
                    {
                        var p = new Microsoft.Reporting.WinForms.ReportParameter(
                            ReportParameterNameANDValue[i, 0],
                            ReportParameterNameANDValue[i, 1]);
                        frm.reportViewer1.LocalReport.SetParameters(p);
                    }
                }

                // Bind the main dataset
                var dataSource = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName.ToString(),
                                                                                   objDataSet.Tables[0]);
                frm.reportViewer1.LocalReport.DataSources.Clear();
                // Refresh runs here before the data source is added; the binding is still in place
                // before RefreshReport at the end of setup.
                frm.reportViewer1.LocalReport.Refresh();
                frm.reportViewer1.LocalReport.DataSources.Add(dataSource);

                // Subreports
                if (SubReportPath1 != "")
                {
                    // Every registered handler runs for every sub-report event, and each one
                    // skips events whose path is not its own subReportPath.
                    frm.reportViewer1.LocalReport.SubreportProcessing +=
                        new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler((sender, e) =>
                            LocalReport_SubreportProcessing(sender, e, SubReportPath1, SubreportSQL1));
                }
                // A path counts as blank only when it equals ""; each non-blank path gets its own
                // closure, holding its path and its SQL.
                if (SubReportPath2 != "")
                    frm.reportViewer1.LocalReport.SubreportProcessing +=
                        new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler((sender, e) =>
                            LocalReport_SubreportProcessing(sender, e, SubReportPath2, SubreportSQL2));
                if (SubReportPath3 != "")
                    frm.reportViewer1.LocalReport.SubreportProcessing +=
                        new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler((sender, e) =>
                            LocalReport_SubreportProcessing(sender, e, SubReportPath3, SubreportSQL3));
                if (SubReportPath4 != "")
                    frm.reportViewer1.LocalReport.SubreportProcessing +=
                        new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler((sender, e) =>
                            LocalReport_SubreportProcessing(sender, e, SubReportPath4, SubreportSQL4));
                if (SubReportPath5 != "")
                    frm.reportViewer1.LocalReport.SubreportProcessing +=
                        new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler((sender, e) =>
                            LocalReport_SubreportProcessing(sender, e, SubReportPath5, SubreportSQL5));

                // The sub-report events raised while this renders reach every handler registered
                // above.
                frm.reportViewer1.RefreshReport();

                // Here only an exact empty string selects preview mode, whereas the other two
                // methods also treat null as preview.
                if (ExportPDFPath == "")
                {
                    frm.MdiParent = this.MdiParent;
                    frm.Show();
                }
                else
                {
                    ExportRDLCToPDF(frm.reportViewer1.LocalReport, ExportPDFPath);
                }

                // True only means the main query returned rows, not that the preview or export
                // worked.
                return true;
            }
            else
            {
                cmnService.J_UserMessage("Record not found.\nPreview not available");
                return false;
            }
        }
        // Version that picks the SQL for each sub-report by its path
        public bool J_PreviewReportWithSubReportRDLC_new(
            string ReportPath,
            string DataSetName,
            string SQLQueryString,
            string[,] ReportParameterNameANDValue,
            string SubReport1, string SubreportSQL1,
            string SubReport2, string SubreportSQL2,
            string SubReport3, string SubreportSQL3,
            string SubReport4, string SubreportSQL4,
            string SubReport5, string SubreportSQL5,
            string ExportPDFPath)
        {
            // Step 1: Preview form setup
            FormRptRDLC.RptPreviewRDLC frm = new FormRptRDLC.RptPreviewRDLC();
            // Same flow as the Form16 method, except that matched sub-reports go to the
            // DEDUCTEE_ID handler.
            frm.reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
            frm.reportViewer1.LocalReport.ReportPath =
                System.Windows.Forms.Application.StartupPath + ReportPath;

            // Step 2: Main dataset
            DataSet objDataSet = dmlService.J_ExecSqlReturnDataSet(SQLQueryString);

            // Empty main results return false before any handler is attached or any form is shown.
            if (objDataSet.Tables[0].Rows.Count > 0)
            {
                // Set parameters
                if (ReportParameterNameANDValue != null)
                {
                    for (int i = 0; i <= ReportParameterNameANDValue.GetUpperBound(0); i++)
                    {
                        Microsoft.Reporting.WinForms.ReportParameter p =
                            new Microsoft.Reporting.WinForms.ReportParameter(
                                ReportParameterNameANDValue[i, 0],
                                ReportParameterNameANDValue[i, 1]);
                        frm.reportViewer1.LocalReport.SetParameters(p);
                    }
                }

                var dataSource = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName,
                                                                                   objDataSet.Tables[0]);
                frm.reportViewer1.LocalReport.DataSources.Clear();
                frm.reportViewer1.LocalReport.DataSources.Add(dataSource);
                frm.reportViewer1.LocalReport.Refresh();

                // Step 3: Subreport handler
                frm.reportViewer1.LocalReport.SubreportProcessing +=
                    new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler((sender, e) =>
                    {
                        Console.WriteLine("Subreport triggered: " + e.ReportPath);

                        string sqlToUse = null;
                        // Each sub-report name is tested in order from 1 to 5, and the first equal
                        // name selects its SQL.
                        if (e.ReportPath == SubReport1) sqlToUse = SubreportSQL1;
                        else if (e.ReportPath == SubReport2) sqlToUse = SubreportSQL2;
                        else if (e.ReportPath == SubReport3) sqlToUse = SubreportSQL3;
                        else if (e.ReportPath == SubReport4) sqlToUse = SubreportSQL4;
                        else if (e.ReportPath == SubReport5) sqlToUse = SubreportSQL5;

                        if (!string.IsNullOrEmpty(sqlToUse))
                        {
                            // With three arguments this call resolves to the unguarded overload,
                            // since the dispatcher above has already chosen the SQL.
                            LocalReport_SubreportProcessing(sender, e, sqlToUse);
                        }
                        else
                        {
                            Console.WriteLine("No SQL assigned for " + e.ReportPath);
                        }
                    });

                frm.reportViewer1.RefreshReport();

                // Step 4: Export or show
                if (string.IsNullOrEmpty(ExportPDFPath))
                {
                    frm.MdiParent = this.MdiParent;
                    frm.Show();
                }
                else
                {
                    ExportRDLCToPDF(frm.reportViewer1.LocalReport, ExportPDFPath);
                }

                return true;
            }
            else
            {
                cmnService.J_UserMessage("Record not found.\nPreview not available");
                return false;
            }
        }
        /// <summary>
        /// Binds the DEDUCTEE_ID-filtered rows of the given SQL to the sub-report as "DataSet1".
        /// Unlike the other handlers, it has no path check and no try/catch.
        /// </summary>
        private void LocalReport_SubreportProcessing_notinuse(
            object sender,
            Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e,
            string subReportPath,
            string subReportSQL)
        {
            // Get parent ID from report parameters
            int PartyID = Convert.ToInt32(e.Parameters["DEDUCTEE_ID"].Values[0]);
            // The parent value comes from the sub-report's own DEDUCTEE_ID parameter, which the
            // main report passes in for each row.
            Console.WriteLine($"EmployeeID received: {PartyID}");

            // Load dataset for the chosen subreport
            DataSet subDs = dmlService.J_ExecSqlReturnDataSet(subReportSQL);
            Console.WriteLine("No data found for " + e.ReportPath);

            // Filter rows for this employee
            DataTable filtered = subDs.Tables[0]
                .AsEnumerable()
                .Where(row => row.Field<int>("DEDUCTEE_ID") == PartyID)
                .CopyToDataTable();

            // Logs how many rows were kept for this sub-report.
            Console.WriteLine($"Filtered rows for {e.ReportPath}: {filtered.Rows.Count}");

            // Bind to subreport
            e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1", filtered));
        }
        /// <summary>
        /// Path-guarded handler used by the multi-handler method. It binds an empty "DataSet1"
        /// table whenever data is missing or processing fails, so the viewer still gets a data
        /// source.
        /// </summary>
        private void LocalReport_SubreportProcessing(
               object sender,
               Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e,
               string subReportPath,
               string subReportSQL)
        {
            // Every registered handler receives every sub-report event, so this check lets only
            // the one registered for this path respond; with "SubA" and "SubB" registered, an
            // event for "SubB" returns here inside the "SubA" handler.
            if (e.ReportPath != subReportPath) return;
            // A missing DEDUCTEE_ID parameter, a value that cannot be converted to an int, a SQL
            // failure or a missing column all end in the catch below.
            try
            {
                // ✅ Safe extraction of parent ID
                int PartyID = Convert.ToInt32(e.Parameters["DEDUCTEE_ID"].Values[0]);
                // Console trace of the parent value that this sub-report instance filters on.
                Console.WriteLine($"DEDUCTEE_ID received: {PartyID}");

                // Load dataset for subreport
                DataSet subDs = dmlService.J_ExecSqlReturnDataSet(subReportSQL);

                // 🚨 Check if DataSet is null or empty
                if (subDs == null || subDs.Tables.Count == 0 || subDs.Tables[0].Rows.Count == 0)
                {
                    // A null DataSet, one with no tables, or one whose first table has zero rows
                    // all bind a table with no columns and no rows.
                    Console.WriteLine("No data returned from SQL for subreport " + e.ReportPath);
                    e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(
                        "DataSet1", new DataTable())); // empty fallback
                    return;
                }

                // Filter rows for this employee
                var filteredQuery = subDs.Tables[0]
                    .AsEnumerable()
                    .Where(row => row.Field<int>("DEDUCTEE_ID") == PartyID);

                DataTable filtered;
                // Any() is checked first because CopyToDataTable throws on an empty sequence.
                if (filteredQuery.Any())
                {
                    filtered = filteredQuery.CopyToDataTable();
                }
                else
                {
                    // fallback: show empty subreport but keep structure
                    Console.WriteLine($"No matching DEDUCTEE_ID={PartyID} found for subreport {e.ReportPath}");
                    // Clone copies the schema without the rows, so the sub-report gets its
                    // expected columns and zero rows.
                    filtered = subDs.Tables[0].Clone(); // empty with same schema
                }

                // Bind to subreport
                e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1", filtered));
            }
            catch (Exception ex)
            {
                // The catch also binds an empty table, so a failure shows an empty sub-report in
                // place of the exception reaching the viewer.
                Console.WriteLine("Error in SubreportProcessing: " + ex.Message);
                e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(
                    "DataSet1", new DataTable())); // ✅ always provide a DataSource
            }
        }
        /// <summary>
        /// Unguarded handler that the DEDUCTEE_ID dispatcher calls with the SQL it has already
        /// chosen. On an exception it only logs, and no data source is added.
        /// </summary>
        private void LocalReport_SubreportProcessing(
            object sender,
            Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e,
            string subReportSQL)
        {
            try
            {
                // ✅ Get parent ID
                int PartyID = Convert.ToInt32(e.Parameters["DEDUCTEE_ID"].Values[0]);

                // ✅ Execute subreport SQL
                DataSet subDs = dmlService.J_ExecSqlReturnDataSet(subReportSQL);

                DataTable filtered;
                // When the query returns no table or no rows, a one-column table holding
                // DEDUCTEE_ID is bound instead of the query's schema.
                if (subDs.Tables.Count == 0 || subDs.Tables[0].Rows.Count == 0)
                {
                    // 🔹 Return empty table with the key column
                    filtered = new DataTable();
                    filtered.Columns.Add("DEDUCTEE_ID", typeof(int));
                }
                else
                {
                    // ✅ Filter for this employee
                    var matchingRows = subDs.Tables[0].AsEnumerable()
                        .Where(row => row.Field<int>("DEDUCTEE_ID") == PartyID);
                    // Field<int> needs int values, so a DEDUCTEE_ID that is null or of another
                    // type throws and is sent to the catch. With no match, the cloned schema is
                    // bound with zero rows.
                    filtered = matchingRows.Any() ? matchingRows.CopyToDataTable() : subDs.Tables[0].Clone();
                }

                // ✅ Always bind something
                e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1", filtered));
            }
            catch (Exception ex)
            {
                // Log
                Console.WriteLine("Error in processing subreport " + e.ReportPath + ": " + ex.Message);
            }
        }
        /// <summary>
        /// Form16 handler: it works the same way as the three-argument DEDUCTEE_ID handler, but
        /// reads and filters on EMPLOYEE_ID.
        /// </summary>
        private void LocalReport_SubreportProcessingForm16(
            object sender,
            Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e,
            string subReportSQL)
        {
            try
            {
                // ✅ Get parent ID
                int PartyID = Convert.ToInt32(e.Parameters["EMPLOYEE_ID"].Values[0]);

                // ✅ Execute subreport SQL
                DataSet subDs = dmlService.J_ExecSqlReturnDataSet(subReportSQL);

                DataTable filtered;
                // When the first table has zero rows, its schema is cloned; this differs from the
                // DEDUCTEE_ID handler, which builds a single-column table.
                if (subDs.Tables.Count == 0 || subDs.Tables[0].Rows.Count == 0)
                {
                    // 🔹 Return empty table with same columns
                    filtered = subDs.Tables[0].Clone();
                }
                else
                {
                    // ✅ Filter for this employee
                    var matchingRows = subDs.Tables[0].AsEnumerable()
                        .Where(row => row.Field<int>("EMPLOYEE_ID") == PartyID);
                    // Rows are kept when EMPLOYEE_ID equals the parent value. With no match, the
                    // schema is bound with zero rows.
                    filtered = matchingRows.Any() ? matchingRows.CopyToDataTable() : subDs.Tables[0].Clone();
                }

                // ✅ Always bind something
                e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1", filtered));
            }
            catch (Exception ex)
            {
                // Log
                Console.WriteLine("Error in processing subreport " + e.ReportPath + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Renders the report to PDF in memory and writes the bytes to the given file, showing a
        /// message box on any failure.
        /// </summary>
        private void ExportRDLCToPDF(Microsoft.Reporting.WinForms.LocalReport report, string exportFilePath)
        {
            try
            {
                // The page is set to A4 (8.27 by 11.69 inches) with quarter-inch margins on every
                // side.
                string devInfo = @"<DeviceInfo>
                                <OutputFormat>PDF</OutputFormat>
                                <PageWidth>8.27in</PageWidth>
                                <PageHeight>11.69in</PageHeight>
                                <MarginTop>0.25in</MarginTop>
                                <MarginLeft>0.25in</MarginLeft>
                                <MarginRight>0.25in</MarginRight>
                                <MarginBottom>0.25in</MarginBottom>
                              </DeviceInfo>";

                Microsoft.Reporting.WinForms.Warning[] warnings;
                string[] streamIds;
                string mimeType, encoding, extension;

                // Render returns the whole document as one byte array. The out values are required
                // by the signature but are not used afterwards.
                byte[] bytes = report.Render("PDF", devInfo, out mimeType, out encoding, out extension, out streamIds, out warnings);

                // FileMode.Create replaces any existing file at the path.
                using (FileStream fs = new FileStream(exportFilePath, FileMode.Create))
                {
                    fs.Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception ex)
            {
                // The error is shown to the user and not rethrown, so the calling preview method
                // cannot detect the failure.
                MessageBox.Show("Failed to export PDF: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //--------------------------------------------new code for rdlc preview with sub report from here
        public bool J_PopulateComboBox(string SqlText, ref ComboBox combobox)
        {
            // The reader is declared outside the try so that the catch can close it.
            System.Data.IDataReader drRecord = null;
            try
            {
                // Each row must give a string in column 0 and any value in column 1; together they
                // form the item's display and value pair.
                drRecord = dmlService.J_ExecSqlReturnReader(SqlText);
                // A null reader returns false without showing a message.
                if (drRecord == null) return false;
                while (drRecord.Read()) combobox.Items.Add(new ComboBoxItem(drRecord.GetString(0).ToString(), drRecord.GetValue(1).ToString()));
                // The reader is closed and disposed on the success path because this method does
                // not use a using block.
                drRecord.Close();
                drRecord.Dispose();
                return true;
            }
            catch (Exception)
            {
                // The null-conditional calls cover a failure that happens before the reader is
                // assigned.
                drRecord?.Close();
                drRecord?.Dispose();
                // Any exception is reported as "Connection Failed", including one raised while
                // reading a column. Items added before the error stay in the combo box.
                cmnService.J_UserMessage("Connection Failed", MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Disposes the designer-created components container, when there is one, before the base
        /// form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
