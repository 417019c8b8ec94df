// This screen's code is not in this source; this is the smallest class its callers need.
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace TDSMAN.FormRptRDLC
{
    public class RptPreviewRDLC : Form
    {
        public ReportViewer reportViewer1;

        public RptPreviewRDLC()
        {
            reportViewer1 = new ReportViewer();
            reportViewer1.Dock = DockStyle.Fill;
            Controls.Add(reportViewer1);
            Name = "RptPreviewRDLC";
        }
    }
}
