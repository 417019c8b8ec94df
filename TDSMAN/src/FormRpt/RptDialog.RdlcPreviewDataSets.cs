using Microsoft.Reporting.WinForms;
using System.Data;
using System.Data.SqlClient;
using TDSMAN.Classes;
using System.Windows.Forms;
using System.Data.OracleClient;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog: System.Windows.Forms.Form
    {
        public bool J_PreviewReportRDLC2DataSet(string ReportPath, string DataSetName1, string SQLQueryString1, string DataSetName2, string SQLQueryString2, string[,] ReportParameterNameANDValue)
        {
            FormRptRDLC.RptPreviewRDLC frmRpt = new FormRptRDLC.RptPreviewRDLC();
            frmRpt.reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
            frmRpt.reportViewer1.LocalReport.ReportPath = System.Windows.Forms.Application.StartupPath + ReportPath;
            DataSet ds = new DataSet();
            ds = dmlService.J_ExecSqlReturnDataSet(SQLQueryString1);
            DataSet ds1 = new DataSet();
            ds1 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString2);
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ReportParameterNameANDValue != null)
                {
                    for (int i = 0; i <= ReportParameterNameANDValue.GetUpperBound(0); i++)
                    {
                        Microsoft.Reporting.WinForms.ReportParameter reportParam = new Microsoft.Reporting.WinForms.ReportParameter(ReportParameterNameANDValue[i, 0], ReportParameterNameANDValue[i, 1]);
                        frmRpt.reportViewer1.LocalReport.SetParameters(reportParam);
                    }
                }

                Microsoft.Reporting.WinForms.ReportDataSource rr, rr1;

                rr = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName1.ToString(), ds.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();

                rr1 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName2.ToString(), ds1.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();

                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr);
                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr1);
                frmRpt.reportViewer1.RefreshReport();
                frmRpt.MdiParent = this.MdiParent;
                if (ReportPath == "\\Reports\\crForm3CDDetails.rdlc" || ReportPath == "\\Reports\\crForm3CDSummaryOfInterests.rdlc")
                {
                    frmRpt.WindowState = FormWindowState.Maximized;
                    frmRpt.reportViewer1.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
                }
                frmRpt.Show();
                return true;
            }
            else
            {
                cmnService.J_UserMessage("Record not found.\nPreview not available");
                return false;
            }
        }
        public bool J_PreviewReportRDLC3DataSet(string ReportPath, string DataSetName1, string SQLQueryString1, string DataSetName2, string SQLQueryString2, string DataSetName3, string SQLQueryString3, string[,] ReportParameterNameANDValue)
        {
            FormRptRDLC.RptPreviewRDLC_Landscape frmRpt = new FormRptRDLC.RptPreviewRDLC_Landscape();
            frmRpt.reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
            frmRpt.reportViewer1.LocalReport.ReportPath = System.Windows.Forms.Application.StartupPath + ReportPath;
            DataSet ds = new DataSet();
            ds = dmlService.J_ExecSqlReturnDataSet(SQLQueryString1);
            DataSet ds1 = new DataSet();
            ds1 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString2);
            DataSet ds2 = new DataSet();
            ds2 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString3);
             if (ds.Tables[0].Rows.Count > 0)
            {
                if (ReportParameterNameANDValue != null)
                {
                    for (int i = 0; i <= ReportParameterNameANDValue.GetUpperBound(0); i++)
                    {
                        Microsoft.Reporting.WinForms.ReportParameter reportParam = new Microsoft.Reporting.WinForms.ReportParameter(ReportParameterNameANDValue[i, 0], ReportParameterNameANDValue[i, 1]);
                        frmRpt.reportViewer1.LocalReport.SetParameters(reportParam);
                    }
                }

                Microsoft.Reporting.WinForms.ReportDataSource rr, rr1,rr2;

                rr = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName1.ToString(), ds.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();

                rr1 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName2.ToString(), ds1.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();

                rr2 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName3.ToString(), ds2.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();

                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr);
                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr1);
                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr2);
                frmRpt.reportViewer1.RefreshReport();
                frmRpt.MdiParent = this.MdiParent;
                frmRpt.Show();
                return true;
            }
            else
            {
                cmnService.J_UserMessage("Record not found.\nPreview not available");
                return false;
            }
        }
        public bool J_PreviewReportRDLC6DataSet(string ReportPath, string DataSetName1, string SQLQueryString1, string DataSetName2, string SQLQueryString2, string DataSetName3, string SQLQueryString3, string DataSetName4, string SQLQueryString4, string DataSetName5, string SQLQueryString5, string DataSetName6, string SQLQueryString6, string[,] ReportParameterNameANDValue)
        {
            FormRptRDLC.RptPreviewRDLC_Landscape frmRpt = new FormRptRDLC.RptPreviewRDLC_Landscape();
            frmRpt.reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
            frmRpt.reportViewer1.LocalReport.ReportPath = System.Windows.Forms.Application.StartupPath + ReportPath;
            DataSet ds = new DataSet();
            ds = dmlService.J_ExecSqlReturnDataSet(SQLQueryString1);
            DataSet ds1 = new DataSet();
            ds1 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString2);
            DataSet ds2 = new DataSet();
            ds2 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString3);
            DataSet ds3 = new DataSet();
            ds3 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString4);
            DataSet ds4 = new DataSet();
            ds4 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString5);
            DataSet ds5 = new DataSet();
            ds5 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString6);
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ReportParameterNameANDValue != null)
                {
                    for (int i = 0; i <= ReportParameterNameANDValue.GetUpperBound(0); i++)
                    {
                        Microsoft.Reporting.WinForms.ReportParameter reportParam = new Microsoft.Reporting.WinForms.ReportParameter(ReportParameterNameANDValue[i, 0], ReportParameterNameANDValue[i, 1]);
                        frmRpt.reportViewer1.LocalReport.SetParameters(reportParam);
                    }
                }

                Microsoft.Reporting.WinForms.ReportDataSource rr, rr1, rr2,rr3,rr4,rr5;

                rr = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName1.ToString(), ds.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();

                rr1 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName2.ToString(), ds1.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();
                frmRpt.reportViewer1.LocalReport.Refresh();

                rr2 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName3.ToString(), ds2.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();

                rr3 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName4.ToString(), ds3.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();

                rr4 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName5.ToString(), ds4.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();
                
                rr5 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName6.ToString(), ds5.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();


                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr);
                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr1);
                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr2);
                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr3);
                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr4);
                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr5);

                frmRpt.reportViewer1.RefreshReport();
                frmRpt.MdiParent = this.MdiParent;
                frmRpt.Show();
                return true;
            }
            else
            {
                cmnService.J_UserMessage("Record not found.\nPreview not available");
                return false;
            }
        }
        public bool J_PreviewReportRDLC7DataSet(string ReportPath, string DataSetName1, string SQLQueryString1, string DataSetName2, string SQLQueryString2, string DataSetName3, string SQLQueryString3, string DataSetName4, string SQLQueryString4, string DataSetName5, string SQLQueryString5, string DataSetName6, string SQLQueryString6,string DataSetName7,string SQLQueryString7,string[,] ReportParameterNameANDValue)
        {
            FormRptRDLC.RptPreviewRDLC_Landscape frmRpt = new FormRptRDLC.RptPreviewRDLC_Landscape();
            frmRpt.reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
            frmRpt.reportViewer1.LocalReport.ReportPath = System.Windows.Forms.Application.StartupPath + ReportPath;
            DataSet ds = new DataSet();
            ds = dmlService.J_ExecSqlReturnDataSet(SQLQueryString1);
            DataSet ds1 = new DataSet();
            ds1 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString2);
            DataSet ds2 = new DataSet();
            ds2 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString3);
            DataSet ds3 = new DataSet();
            ds3 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString4);
            DataSet ds4 = new DataSet();
            ds4 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString5);
            DataSet ds5 = new DataSet();
            ds5 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString6);
            DataSet ds6 = new DataSet();
            ds6 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString7);
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ReportParameterNameANDValue != null)
                {
                    for (int i = 0; i <= ReportParameterNameANDValue.GetUpperBound(0); i++)
                    {
                        Microsoft.Reporting.WinForms.ReportParameter reportParam = new Microsoft.Reporting.WinForms.ReportParameter(ReportParameterNameANDValue[i, 0], ReportParameterNameANDValue[i, 1]);
                        frmRpt.reportViewer1.LocalReport.SetParameters(reportParam);
                    }
                }

                Microsoft.Reporting.WinForms.ReportDataSource rr, rr1, rr2, rr3, rr4, rr5,rr6;

                rr = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName1.ToString(), ds.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();

                rr1 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName2.ToString(), ds1.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();
                frmRpt.reportViewer1.LocalReport.Refresh();

                rr2 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName3.ToString(), ds2.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();

                rr3 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName4.ToString(), ds3.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();

                rr4 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName5.ToString(), ds4.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();

                rr5 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName6.ToString(), ds5.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();

                rr6 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName7.ToString(), ds6.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();

                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr);
                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr1);
                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr2);
                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr3);
                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr4);
                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr5);
                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr6);
                frmRpt.reportViewer1.RefreshReport();
                frmRpt.MdiParent = this.MdiParent;
                frmRpt.Show();
                return true;
            }
            else
            {
                cmnService.J_UserMessage("Record not found.\nPreview not available");
                return false;
            }
        }
        public bool J_PreviewReportRDLC8DataSet(string ReportPath, string DataSetName1, string SQLQueryString1, string DataSetName2, string SQLQueryString2, string DataSetName3, string SQLQueryString3, string DataSetName4, string SQLQueryString4, string DataSetName5, string SQLQueryString5, string DataSetName6, string SQLQueryString6, string DataSetName7, string SQLQueryString7, string DataSetName8, string SQLQueryString8, string[,] ReportParameterNameANDValue)
        {
            FormRptRDLC.RptPreviewRDLC_Landscape frmRpt = new FormRptRDLC.RptPreviewRDLC_Landscape();
            frmRpt.reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
            frmRpt.reportViewer1.LocalReport.ReportPath = System.Windows.Forms.Application.StartupPath + ReportPath;
            DataSet ds = new DataSet();
            ds = dmlService.J_ExecSqlReturnDataSet(SQLQueryString1);
            DataSet ds1 = new DataSet();
            ds1 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString2);
            DataSet ds2 = new DataSet();
            ds2 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString3);
            DataSet ds3 = new DataSet();
            ds3 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString4);
            DataSet ds4 = new DataSet();
            ds4 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString5);
            DataSet ds5 = new DataSet();
            ds5 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString6);
            DataSet ds6 = new DataSet();
            ds6 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString7);
            DataSet ds7 = new DataSet();
            ds7 = dmlService.J_ExecSqlReturnDataSet(SQLQueryString8);
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ReportParameterNameANDValue != null)
                {
                    for (int i = 0; i <= ReportParameterNameANDValue.GetUpperBound(0); i++)
                    {
                        Microsoft.Reporting.WinForms.ReportParameter reportParam = new Microsoft.Reporting.WinForms.ReportParameter(ReportParameterNameANDValue[i, 0], ReportParameterNameANDValue[i, 1]);
                        frmRpt.reportViewer1.LocalReport.SetParameters(reportParam);
                    }
                }

                Microsoft.Reporting.WinForms.ReportDataSource rr, rr1, rr2, rr3, rr4, rr5, rr6,rr7;

                rr = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName1.ToString(), ds.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();

                rr1 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName2.ToString(), ds1.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();
                frmRpt.reportViewer1.LocalReport.Refresh();

                rr2 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName3.ToString(), ds2.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();

                rr3 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName4.ToString(), ds3.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();

                rr4 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName5.ToString(), ds4.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();

                rr5 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName6.ToString(), ds5.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();

                rr6 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName7.ToString(), ds6.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();

                rr7 = new Microsoft.Reporting.WinForms.ReportDataSource(DataSetName8.ToString(), ds7.Tables[0]);
                frmRpt.reportViewer1.LocalReport.DataSources.Clear();
                frmRpt.reportViewer1.LocalReport.Refresh();

                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr);
                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr1);
                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr2);
                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr3);
                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr4);
                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr5);
                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr6);
                frmRpt.reportViewer1.LocalReport.DataSources.Add(rr7);
                frmRpt.reportViewer1.RefreshReport();
                frmRpt.MdiParent = this.MdiParent;
                frmRpt.Show();
                return true;
            }
            else
            {
                cmnService.J_UserMessage("Record not found.\nPreview not available");
                return false;
            }
        }
    }
}
