/*
 * Builds RDLC report previews in ReportViewer forms and lets three combo boxes on this dialog open
 * a TAN search on F1. Each preview method follows the same path. It creates a new preview form,
 * runs its SQL through dmlService.J_ExecSqlReturnDataSet and checks whether the first query's
 * first table has rows. If it has rows, it sets report parameters, binds data sources and shows
 * the form as an MDI child. If not, it shows a message through cmnService and returns false. The
 * subreport variants also hook LocalReport.SubreportProcessing before RefreshReport. The KeyDown
 * handlers read the shared J_Var.J_pReportEnumIndex to decide whether F1 applies, and take the
 * result from the static TDSMAN.Classes.TDSMAN.T_pTAN.
 */
using System;
using System.Windows.Forms;
using System.Xml.XPath;
using TDSMAN.Classes;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Previews a landscape report fed by ten named data sets. All ten queries run before any
        /// check, and Tables[0] of every result is read, so each query must return at least one
        /// table. Only the first query's row count decides whether the preview opens. Returns true
        /// after showing the form, false after the "Record not found" message.
        /// </summary>
        public bool J_PreviewReportRDLC10DataSet(string ReportPath, string DataSetName1, string SQLQueryString1, string DataSetName2, string SQLQueryString2, string DataSetName3, string SQLQueryString3, string DataSetName4, string SQLQueryString4, string DataSetName5, string SQLQueryString5, string DataSetName6, string SQLQueryString6, string DataSetName7, string SQLQueryString7, string DataSetName8, string SQLQueryString8, string DataSetName9, string SQLQueryString9, string DataSetName10, string SQLQueryString10, string[,] ReportParameterNameANDValue)
        {
            {
                // A fresh form is created on every call, so each preview opens its own window
                // rather than reusing one.
                var withBlock = new FormRptRDLC.RptPreviewRDLC_Landscape();
                withBlock.reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
                // ReportPath is appended to StartupPath with no separator, so it must start with a
                // backslash, as the paths compared in J_PreviewReportRDLC2DataSetLandscape do.
                withBlock.reportViewer1.LocalReport.ReportPath = Application.StartupPath + ReportPath;

                System.Data.DataSet dsTest1 = new System.Data.DataSet();
                // The variable ends up holding whatever J_ExecSqlReturnDataSet returns; the empty
                // DataSet created just above is replaced.
                dsTest1 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString1);
                System.Data.DataSet dsTest2 = new System.Data.DataSet();
                dsTest2 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString2);
                System.Data.DataSet dsTest3 = new System.Data.DataSet();
                dsTest3 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString3);
                System.Data.DataSet dsTest4 = new System.Data.DataSet();
                dsTest4 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString4);
                System.Data.DataSet dsTest5 = new System.Data.DataSet();
                dsTest5 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString5);
                System.Data.DataSet dsTest6 = new System.Data.DataSet();
                dsTest6 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString6);
                System.Data.DataSet dsTest7 = new System.Data.DataSet();
                dsTest7 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString7);
                System.Data.DataSet dsTest8 = new System.Data.DataSet();
                dsTest8 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString8);
                System.Data.DataSet dsTest9 = new System.Data.DataSet();
                dsTest9 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString9);
                System.Data.DataSet dsTest10 = new System.Data.DataSet();
                dsTest10 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString10);

                // Only data set 1 gates the preview. If queries 2 to 10 return no rows, their
                // empty tables are still bound below and the report renders with those regions
                // empty.
                if (dsTest1.Tables[0].Rows.Count > 0)
                {
                    // A null array means the report runs with its own parameter defaults.
                    if (ReportParameterNameANDValue != null)
                    {
                        // Each row of the two-column array is one parameter. Column 0 holds the
                        // name and column 1 the value. GetUpperBound(0) is the last row index, so
                        // a 3x2 array gives i = 0, 1, 2 and three SetParameters calls.
                        for (int i = 0, loopTo = ReportParameterNameANDValue.GetUpperBound(0); i <= loopTo; i++)
                        {
                            var reportparameter = new Microsoft.Reporting.WinForms.ReportParameter(ReportParameterNameANDValue[i, 0], ReportParameterNameANDValue[i, 1]);
                            withBlock.reportViewer1.LocalReport.SetParameters(reportparameter);
                        }
                    }
                    // The name passed here must match a data set name declared in the RDLC file,
                    // or the report cannot find its data. The same applies to each
                    // ReportDataSource built below.
                    var rds1 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName1.ToString(), dsTest1.Tables[0]);
                    // No source has been added at this point, so each Clear in this run leaves the
                    // collection empty. The Add calls that follow are what bind the sources.
                    withBlock.reportViewer1.LocalReport.DataSources.Clear();
                    withBlock.reportViewer1.LocalReport.Refresh();
                    var rds2 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName2.ToString(), dsTest2.Tables[0]);
                    withBlock.reportViewer1.LocalReport.DataSources.Clear();
                    withBlock.reportViewer1.LocalReport.Refresh();
                    withBlock.reportViewer1.LocalReport.Refresh();
                    var rds3 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName3.ToString(), dsTest3.Tables[0]);
                    withBlock.reportViewer1.LocalReport.DataSources.Clear();
                    withBlock.reportViewer1.LocalReport.Refresh();
                    var rds4 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName4.ToString(), dsTest4.Tables[0]);
                    withBlock.reportViewer1.LocalReport.DataSources.Clear();
                    withBlock.reportViewer1.LocalReport.Refresh();
                    var rds5 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName5.ToString(), dsTest5.Tables[0]);
                    withBlock.reportViewer1.LocalReport.DataSources.Clear();
                    withBlock.reportViewer1.LocalReport.Refresh();
                    var rds6 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName6.ToString(), dsTest6.Tables[0]);
                    withBlock.reportViewer1.LocalReport.DataSources.Clear();
                    withBlock.reportViewer1.LocalReport.Refresh();
                    var rds7 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName7.ToString(), dsTest7.Tables[0]);
                    withBlock.reportViewer1.LocalReport.DataSources.Clear();
                    withBlock.reportViewer1.LocalReport.Refresh();
                    var rds8 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName8.ToString(), dsTest8.Tables[0]);
                    withBlock.reportViewer1.LocalReport.DataSources.Clear();
                    withBlock.reportViewer1.LocalReport.Refresh();
                    var rds9 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName9.ToString(), dsTest9.Tables[0]);
                    withBlock.reportViewer1.LocalReport.DataSources.Clear();
                    withBlock.reportViewer1.LocalReport.Refresh();
                    var rds10 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName10.ToString(), dsTest10.Tables[0]);
                    withBlock.reportViewer1.LocalReport.DataSources.Clear();
                    withBlock.reportViewer1.LocalReport.Refresh();
                    // Sources are added in order 1 to 10 after the last Clear, so the report ends
                    // up with exactly these ten.
                    withBlock.reportViewer1.LocalReport.DataSources.Add(rds1);
                    withBlock.reportViewer1.LocalReport.DataSources.Add(rds2);
                    withBlock.reportViewer1.LocalReport.DataSources.Add(rds3);
                    withBlock.reportViewer1.LocalReport.DataSources.Add(rds4);
                    withBlock.reportViewer1.LocalReport.DataSources.Add(rds5);
                    withBlock.reportViewer1.LocalReport.DataSources.Add(rds6);
                    withBlock.reportViewer1.LocalReport.DataSources.Add(rds7);
                    withBlock.reportViewer1.LocalReport.DataSources.Add(rds8);
                    withBlock.reportViewer1.LocalReport.DataSources.Add(rds9);
                    withBlock.reportViewer1.LocalReport.DataSources.Add(rds10);
                    // Renders the report with the parameters and sources set above; Show below
                    // makes it visible.
                    withBlock.reportViewer1.RefreshReport();
                    // The preview becomes an MDI child of the same parent that hosts this dialog.
                    withBlock.MdiParent = MdiParent;
                    withBlock.Show();
                    return true;
                }
                else
                {
                    // The char '\n' is concatenated into the string, so the message shows on two
                    // lines.
                    cmnService.J_UserMessage("Record not found." + '\n' + "Preview not available");
                    return false;
                }
            }
        }

        /// <summary>
        /// Four-data-set version of the landscape preview. All four queries run first, and only the
        /// first one's row count decides between showing the form (true) and the message (false).
        /// </summary>
        public bool J_PreviewReportLandscapeRDLC4DataSet(string ReportPath, string DataSetName1, string SQLQueryString1, string DataSetName2, string SQLQueryString2, string DataSetName3, string SQLQueryString3, string DataSetName4, string SQLQueryString4, string[,] ReportParameterNameANDValue)
        {
            {
                var withBlock = new FormRptRDLC.RptPreviewRDLC_Landscape();
                withBlock.reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
                withBlock.reportViewer1.LocalReport.ReportPath = Application.StartupPath + ReportPath;

                // Every query's result must contain a table, because Tables[0] of each is read
                // when the sources are built.
                System.Data.DataSet dsTest1 = new System.Data.DataSet();
                dsTest1 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString1);
                System.Data.DataSet dsTest2 = new System.Data.DataSet();
                dsTest2 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString2);
                System.Data.DataSet dsTest3 = new System.Data.DataSet();
                dsTest3 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString3);
                System.Data.DataSet dsTest4 = new System.Data.DataSet();
                dsTest4 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString4);

                // Empty results from queries 2 to 4 do not stop the preview; they are bound as
                // empty tables.
                if (dsTest1.Tables[0].Rows.Count > 0)
                {
                    if (ReportParameterNameANDValue != null)
                    {
                        // Row i of the array supplies name [i,0] and value [i,1]; a 2x2 array sets
                        // two parameters.
                        for (int i = 0, loopTo = ReportParameterNameANDValue.GetUpperBound(0); i <= loopTo; i++)
                        {
                            var reportparameter = new Microsoft.Reporting.WinForms.ReportParameter(ReportParameterNameANDValue[i, 0], ReportParameterNameANDValue[i, 1]);
                            withBlock.reportViewer1.LocalReport.SetParameters(reportparameter);
                        }
                    }
                    // Each Clear here runs before anything is added, so the collection is still
                    // empty when the four Add calls below run.
                    var rds1 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName1.ToString(), dsTest1.Tables[0]);
                    withBlock.reportViewer1.LocalReport.DataSources.Clear();
                    withBlock.reportViewer1.LocalReport.Refresh();
                    var rds2 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName2.ToString(), dsTest2.Tables[0]);
                    withBlock.reportViewer1.LocalReport.DataSources.Clear();
                    withBlock.reportViewer1.LocalReport.Refresh();
                    var rds3 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName3.ToString(), dsTest3.Tables[0]);
                    withBlock.reportViewer1.LocalReport.DataSources.Clear();
                    withBlock.reportViewer1.LocalReport.Refresh();
                    var rds4 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName4.ToString(), dsTest4.Tables[0]);
                    withBlock.reportViewer1.LocalReport.DataSources.Clear();
                    withBlock.reportViewer1.LocalReport.Refresh();
                    // Sources are added in order 1 to 4, and their names must match the data sets
                    // in the RDLC file.
                    withBlock.reportViewer1.LocalReport.DataSources.Add(rds1);
                    withBlock.reportViewer1.LocalReport.DataSources.Add(rds2);
                    withBlock.reportViewer1.LocalReport.DataSources.Add(rds3);
                    withBlock.reportViewer1.LocalReport.DataSources.Add(rds4);
                    withBlock.reportViewer1.RefreshReport();
                    withBlock.MdiParent = MdiParent;
                    withBlock.Show();
                    return true;
                }
                else
                {
                    cmnService.J_UserMessage("Record not found." + '\n' + "Preview not available");
                    return false;
                }
            }
        }

        /// <summary>
        /// Single data set preview in the portrait form. The sub-report at SubReportPath is given
        /// the main query's rows under the same data set name.
        /// </summary>
        public bool J_PreviewSubReportRDLC(string MainReportPath, string MainReportDataSetName, string MainReportSQLQueryString, string[,] ReportParameterNameANDValue, string SubReportPath)
        {
            {
                // Portrait preview form, unlike the landscape form used by the multi-data-set
                // methods.
                var withBlock = new FormRptRDLC.RptPreviewRDLC();
                withBlock.reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
                withBlock.reportViewer1.LocalReport.ReportPath = Application.StartupPath + MainReportPath;

                System.Data.DataSet dsTest = new System.Data.DataSet();
                // Tables[0] is read right after, so the query must return at least one table.
                dsTest = dmlService.J_ExecSqlReturnDataSet(MainReportSQLQueryString);

                if (dsTest.Tables[0].Rows.Count > 0)
                {
                    if (ReportParameterNameANDValue != null)
                    {
                        // One SetParameters call per array row, taking name from column 0 and
                        // value from column 1.
                        for (int i = 0, loopTo = ReportParameterNameANDValue.GetUpperBound(0); i <= loopTo; i++)
                        {
                            var reportparameter = new Microsoft.Reporting.WinForms.ReportParameter(ReportParameterNameANDValue[i, 0], ReportParameterNameANDValue[i, 1]);
                            withBlock.reportViewer1.LocalReport.SetParameters(reportparameter);
                        }
                    }
                    // The same ReportDataSource object is bound to the main report here and handed
                    // to the subreport in the handler below.
                    var rds = new Microsoft.Reporting.WinForms.ReportDataSource(MainReportDataSetName.ToString(), dsTest.Tables[0]);
                    withBlock.reportViewer1.LocalReport.DataSources.Clear();
                    withBlock.reportViewer1.LocalReport.Refresh();
                    withBlock.reportViewer1.LocalReport.DataSources.Add(rds);
                    // The handler runs for every subreport the report processes. It adds rds only
                    // when e.ReportPath equals SubReportPath exactly, as an ordinal string
                    // comparison, so the path must be passed in the form the event reports it. Any
                    // other subreport gets no data from this handler.
                    withBlock.reportViewer1.LocalReport.SubreportProcessing += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler((sender, e) => { if (e.ReportPath == SubReportPath) e.DataSources.Add(rds); });
                    // The handler is attached before rendering starts, so it is already in place
                    // when the subreport is processed.
                    withBlock.reportViewer1.RefreshReport();
                    withBlock.MdiParent = MdiParent;
                    withBlock.Show();
                    return true;
                }
                else
                {
                    cmnService.J_UserMessage("Record not found." + '\n' + "Preview not available");
                    return false;
                }
            }
        }

        /// <summary>
        /// Two-data-set landscape preview. Query 1 alone decides whether the form opens, and two
        /// specific report paths get a maximized, page-width view.
        /// </summary>
        public bool J_PreviewReportRDLC2DataSetLandscape(string ReportPath, string DataSetName1, string SQLQueryString1, string DataSetName2, string SQLQueryString2, string[,] ReportParameterNameANDValue)
        {
            {
                var withBlock = new FormRptRDLC.RptPreviewRDLC_Landscape();
                withBlock.reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
                withBlock.reportViewer1.LocalReport.ReportPath = Application.StartupPath + ReportPath;

                // Both queries run before the row check, and each result must contain a table for
                // Tables[0] to be read.
                System.Data.DataSet dsTest1 = new System.Data.DataSet();
                dsTest1 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString1);
                System.Data.DataSet dsTest2 = new System.Data.DataSet();
                dsTest2 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString2);

                if (dsTest1.Tables[0].Rows.Count > 0)
                {
                    if (ReportParameterNameANDValue != null)
                    {
                        for (int i = 0, loopTo = ReportParameterNameANDValue.GetUpperBound(0); i <= loopTo; i++)
                        {
                            var reportparameter = new Microsoft.Reporting.WinForms.ReportParameter(ReportParameterNameANDValue[i, 0], ReportParameterNameANDValue[i, 1]);
                            withBlock.reportViewer1.LocalReport.SetParameters(reportparameter);
                        }
                    }
                    // Clear runs before either source is added, so only the two Add calls below
                    // decide what is bound.
                    var rds1 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName1.ToString(), dsTest1.Tables[0]);
                    withBlock.reportViewer1.LocalReport.DataSources.Clear();
                    withBlock.reportViewer1.LocalReport.Refresh();
                    var rds2 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName2.ToString(), dsTest2.Tables[0]);
                    withBlock.reportViewer1.LocalReport.DataSources.Clear();
                    withBlock.reportViewer1.LocalReport.Refresh();
                    withBlock.reportViewer1.LocalReport.DataSources.Add(rds1);
                    withBlock.reportViewer1.LocalReport.DataSources.Add(rds2);
                    withBlock.reportViewer1.RefreshReport();

                    withBlock.MdiParent = MdiParent;
                    // An exact, case-sensitive match on these two paths. Any other ReportPath
                    // keeps the form's own window state and zoom.
                    if (ReportPath == @"\Reports\crForm3CDDetails.rdlc" || ReportPath == @"\Reports\crForm3CDSummaryOfInterests.rdlc")
                    {
                        // Both settings are applied before Show, so the form opens already
                        // maximized and scaled to the page width.
                        withBlock.WindowState = FormWindowState.Maximized;
                        withBlock.reportViewer1.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
                    }
                    withBlock.Show();
                    return true;
                }
                else
                {
                    cmnService.J_UserMessage("Record not found." + '\n' + "Preview not available");
                    return false;
                }
            }
        }

        /// <summary>
        /// Single-data-set portrait preview with up to four subreports. Each subreport is
        /// identified by its path and fed by its own SQL. Pass "" as a path to leave that slot
        /// unused.
        /// </summary>
        public bool J_PreviewReportWithSubReportRDLC(string ReportPath, string DataSetName, string SQLQueryString, string[,] ReportParameterNameANDValue, string SubReportPath1, string SubreportSQL1, string SubReportPath2, string SubreportSQL2, string SubReportPath3, string SubreportSQL3, string SubReportPath4, string SubreportSQL4)
        {
            {
                var withBlock = new FormRptRDLC.RptPreviewRDLC();
                withBlock.reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
                withBlock.reportViewer1.LocalReport.ReportPath = Application.StartupPath + ReportPath;

                System.Data.DataSet dsTest = new System.Data.DataSet();
                // Only this query's row count decides whether the preview opens; the subreport SQL
                // is only passed to the handlers, not run here.
                dsTest = dmlService.J_ExecSqlReturnDataSet(SQLQueryString);

                if (dsTest.Tables[0].Rows.Count > 0)
                {
                    if (ReportParameterNameANDValue != null)
                    {
                        for (int i = 0, loopTo = ReportParameterNameANDValue.GetUpperBound(0); i <= loopTo; i++)
                        {
                            var reportparameter = new Microsoft.Reporting.WinForms.ReportParameter(ReportParameterNameANDValue[i, 0], ReportParameterNameANDValue[i, 1]);
                            withBlock.reportViewer1.LocalReport.SetParameters(reportparameter);
                        }
                    }

                    // DataSetName must match the main report's data set in the RDLC file.
                    var rds = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName.ToString(), dsTest.Tables[0]);
                    withBlock.reportViewer1.LocalReport.DataSources.Clear();
                    withBlock.reportViewer1.LocalReport.Refresh();
                    withBlock.reportViewer1.LocalReport.DataSources.Add(rds);
                    // Each non-empty path adds its own handler, which captures its path and SQL
                    // pair. Every SubreportProcessing event then calls
                    // LocalReport_SubreportProcessing once per attached pair. With paths 1 and 3
                    // set, for example, each event makes two calls, one with (SubReportPath1,
                    // SubreportSQL1) and one with (SubReportPath3, SubreportSQL3). A null path
                    // does not equal "" and still attaches a handler.
                    if (SubReportPath1 != "")
                        withBlock.reportViewer1.LocalReport.SubreportProcessing += (object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e) => LocalReport_SubreportProcessing(sender, e, SubReportPath1, SubreportSQL1);
                    if (SubReportPath2 != "")
                        withBlock.reportViewer1.LocalReport.SubreportProcessing += (object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e) => LocalReport_SubreportProcessing(sender, e, SubReportPath2, SubreportSQL2);
                    if (SubReportPath3 != "")
                        withBlock.reportViewer1.LocalReport.SubreportProcessing += (object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e) => LocalReport_SubreportProcessing(sender, e, SubReportPath3, SubreportSQL3);
                    if (SubReportPath4 != "")
                        withBlock.reportViewer1.LocalReport.SubreportProcessing += (object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e) => LocalReport_SubreportProcessing(sender, e, SubReportPath4, SubreportSQL4);

                    // Rendering starts only after every handler is attached, so the subreports
                    // processed during this refresh reach them.
                    withBlock.reportViewer1.RefreshReport();
                    withBlock.MdiParent = MdiParent;
                    withBlock.Show();
                    return true;
                }
                else
                {
                    cmnService.J_UserMessage("Record not found." + '\n' + "Preview not available");
                    return false;
                }
            }
        }

        /// <summary>
        /// Opens the TAN search on F1 in the first combo box, but only for the report indices
        /// listed in the condition.
        /// </summary>
        private void cmbCombo1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Any exception in the search form or while setting the text is caught and dropped, so
            // the combo box just keeps its text and no message appears.
            try
            {
                // The negated chain of != is true when the index equals any listed value, and "||
                // == 21030" adds one more. With index 120, one comparison is false, the && chain
                // is false and its negation true, so F1 is handled. With an index outside the
                // list, every != is true, the negation is false, and the key is ignored.
                if (!(J_Var.J_pReportEnumIndex != 20060 && J_Var.J_pReportEnumIndex != 110 && J_Var.J_pReportEnumIndex != 20600 && J_Var.J_pReportEnumIndex != 120 && J_Var.J_pReportEnumIndex != 140 && J_Var.J_pReportEnumIndex != 20500 && J_Var.J_pReportEnumIndex != 20010 && J_Var.J_pReportEnumIndex != 20020 && J_Var.J_pReportEnumIndex != 20030 && J_Var.J_pReportEnumIndex != 20080 && J_Var.J_pReportEnumIndex != 20040 && J_Var.J_pReportEnumIndex != 20050 && J_Var.J_pReportEnumIndex != 20060 && J_Var.J_pReportEnumIndex != 20090 && J_Var.J_pReportEnumIndex != 20100 && J_Var.J_pReportEnumIndex != 20180 && J_Var.J_pReportEnumIndex != 20200 && J_Var.J_pReportEnumIndex != 21020) || J_Var.J_pReportEnumIndex == 21030)
                {
                    if (e.KeyCode == Keys.F1)
                    {
                        // "RptDialog" is passed to the search form's constructor. ShowDialog
                        // blocks until that form closes, and only then is the static T_pTAN read.
                        FormTrn.TrnTANSearch frm = new FormTrn.TrnTANSearch("RptDialog");
                        frm.ShowDialog();
                        // A non-empty T_pTAN replaces the combo text; an empty one leaves the text
                        // as it was.
                        if (TDSMAN.Classes.TDSMAN.T_pTAN != "")
                            cmbCombo1.Text = TDSMAN.Classes.TDSMAN.T_pTAN;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same F1 search as the first combo box, applied to the second one and limited to two
        /// report indices.
        /// </summary>
        private void cmbCombo2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // The non-short-circuit | evaluates both comparisons, but the result is the same
                // as ||. F1 is handled only when the index is 10060 or 10061.
                if (J_Var.J_pReportEnumIndex == 10060 | J_Var.J_pReportEnumIndex == 10061)
                {
                    if (e.KeyCode == Keys.F1)
                    {
                        FormTrn.TrnTANSearch frm = new FormTrn.TrnTANSearch("RptDialog");
                        frm.ShowDialog();
                        // The value is read from the same static field the first and third combo
                        // boxes use, after the modal search closes.
                        if (TDSMAN.Classes.TDSMAN.T_pTAN != "")
                            cmbCombo2.Text = TDSMAN.Classes.TDSMAN.T_pTAN;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same F1 search again, filling the third combo box for its own set of report indices.
        /// </summary>
        private void cmbCombo3_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // The negated && is true for 10050 or 10080, and the || adds 10070, so only these
                // three indices react to F1.
                if (!(J_Var.J_pReportEnumIndex != 10050 && J_Var.J_pReportEnumIndex != 10080) || J_Var.J_pReportEnumIndex == 10070)
                {
                    if (e.KeyCode == Keys.F1)
                    {
                        FormTrn.TrnTANSearch frm = new FormTrn.TrnTANSearch("RptDialog");
                        frm.ShowDialog();
                        if (TDSMAN.Classes.TDSMAN.T_pTAN != "")
                            cmbCombo3.Text = TDSMAN.Classes.TDSMAN.T_pTAN;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Overload of the subreport preview that can write a PDF instead of showing the form. An
        /// empty ExportPDFPath shows the preview; any other value passes the LocalReport and the
        /// path to ExportRDLCToPDF.
        /// </summary>
        public bool J_PreviewReportWithSubReportRDLC(string ReportPath, string DataSetName, string SQLQueryString, string[,] ReportParameterNameANDValue, string SubReportPath1, string SubreportSQL1, string SubReportPath2, string SubreportSQL2, string SubReportPath3, string SubreportSQL3, string SubReportPath4, string SubreportSQL4, string ExportPDFPath)
        {
            {
                var withBlock = new FormRptRDLC.RptPreviewRDLC();
                withBlock.reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
                withBlock.reportViewer1.LocalReport.ReportPath = Application.StartupPath + ReportPath;

                System.Data.DataSet dsTest = new System.Data.DataSet();
                // Tables[0] is read right after, so the main query must return at least one table;
                // its row count alone gates both the preview and the export.
                dsTest = dmlService.J_ExecSqlReturnDataSet(SQLQueryString);

                if (dsTest.Tables[0].Rows.Count > 0)
                {
                    if (ReportParameterNameANDValue != null)
                    {
                        for (int i = 0, loopTo = ReportParameterNameANDValue.GetUpperBound(0); i <= loopTo; i++)
                        {
                            // Parameters are set before the sources and the refresh, in the same
                            // order as the preview-only overload.
                            var reportparameter = new Microsoft.Reporting.WinForms.ReportParameter(ReportParameterNameANDValue[i, 0], ReportParameterNameANDValue[i, 1]);
                            withBlock.reportViewer1.LocalReport.SetParameters(reportparameter);
                        }
                    }

                    var rds = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName.ToString(), dsTest.Tables[0]);
                    withBlock.reportViewer1.LocalReport.DataSources.Clear();
                    withBlock.reportViewer1.LocalReport.Refresh();
                    withBlock.reportViewer1.LocalReport.DataSources.Add(rds);

                    // Same per-slot hookup as the other overload. Every non-empty path adds a
                    // handler that forwards its own path and SQL pair for each subreport event.
                    // The handlers are attached whether the report is then shown or exported.
                    if (SubReportPath1 != "")
                        withBlock.reportViewer1.LocalReport.SubreportProcessing += (object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e) => LocalReport_SubreportProcessing(sender, e, SubReportPath1, SubreportSQL1);
                    if (SubReportPath2 != "")
                        withBlock.reportViewer1.LocalReport.SubreportProcessing += (object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e) => LocalReport_SubreportProcessing(sender, e, SubReportPath2, SubreportSQL2);
                    if (SubReportPath3 != "")
                        withBlock.reportViewer1.LocalReport.SubreportProcessing += (object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e) => LocalReport_SubreportProcessing(sender, e, SubReportPath3, SubreportSQL3);
                    if (SubReportPath4 != "")
                        withBlock.reportViewer1.LocalReport.SubreportProcessing += (object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e) => LocalReport_SubreportProcessing(sender, e, SubReportPath4, SubreportSQL4);

                    // The refresh runs in both branches, after the handlers are in place, before
                    // the show-or-export choice.
                    withBlock.reportViewer1.RefreshReport();

                    // A null ExportPDFPath is not equal to "", so it takes the export branch.
                    if (ExportPDFPath == "")
                    {
                        withBlock.MdiParent = MdiParent;
                        withBlock.Show();
                    }
                    else
                        ExportRDLCToPDF(withBlock.reportViewer1.LocalReport, ExportPDFPath);
                    // True is returned in both branches once ExportRDLCToPDF returns without
                    // throwing; the export's own outcome does not change the return value.
                    return true;
                }
                else
                {
                    // With no rows, neither a preview nor an export happens, and the caller gets
                    // false after the message.
                    cmnService.J_UserMessage("Record not found." + '\n' + "Preview not available");
                    return false;
                }
            }
        }
    }
}
