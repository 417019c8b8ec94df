// Stand-in for the RDLC WinForms viewer (Microsoft.Reporting.WinForms.ReportViewer): shows its
// LocalReport as plain read-only text (report name, parameters, data source rows).
using CrystalDecisions;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum ZoomMode
    {
        PageWidth
    }

    public class ReportViewer : UserControl
    {
        private readonly TextBox page = new TextBox
        {
            Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both,
            Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9F)
        };
        private readonly LocalReport localReport = new LocalReport();

        public ReportViewer()
        {
            Controls.Add(page);
        }

        public LocalReport LocalReport { get { return localReport; } }

        public ProcessingMode ProcessingMode { get; set; }

        /// <summary>Kept only: the plain text page is always as wide as the viewer.</summary>
        public ZoomMode ZoomMode { get; set; }

        public void RefreshReport()
        {
            page.Text = PlainText.Render(localReport.WriteTo);
        }
    }
}
