using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace TDSMAN.FormRptRDLC
{
    /// <summary>
    /// Preview window for RDLC reports (portrait page): the report dialog sets up reportViewer1 and
    /// shows the window. Its designer code is not in this source.
    /// </summary>
    public class RptPreviewRDLC : Form
    {
        public ReportViewer reportViewer1;

        public RptPreviewRDLC()
        {
            this.reportViewer1 = new ReportViewer();
            this.reportViewer1.Dock = DockStyle.Fill;
            this.reportViewer1.Name = "reportViewer1";
            this.ClientSize = new Size(850, 650);
            this.Controls.Add(this.reportViewer1);
            this.Name = "RptPreviewRDLC";
            this.ShowIcon = false;
            this.Text = "Report Preview";
        }
    }
}
