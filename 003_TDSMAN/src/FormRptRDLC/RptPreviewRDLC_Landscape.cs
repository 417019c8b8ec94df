using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace TDSMAN.FormRptRDLC
{
    /// <summary>
    /// Preview window for RDLC reports (landscape page): the report dialog sets up reportViewer1 and
    /// shows the window. Its designer code is not in this source.
    /// </summary>
    public class RptPreviewRDLC_Landscape : Form
    {
        public ReportViewer reportViewer1;

        public RptPreviewRDLC_Landscape()
        {
            this.reportViewer1 = new ReportViewer();
            this.reportViewer1.Dock = DockStyle.Fill;
            this.reportViewer1.Name = "reportViewer1";
            this.ClientSize = new Size(1150, 650);
            this.Controls.Add(this.reportViewer1);
            this.Name = "RptPreviewRDLC_Landscape";
            this.ShowIcon = false;
            this.Text = "Report Preview";
        }
    }
}
