// Stand-in for Crystal Reports' WinForms viewer (CrystalDecisions.Windows.Forms): shows the report
// given as ReportSource as plain read-only text (its name, text objects and table rows).
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType
    {
        None
    }

    public class CrystalReportViewer : UserControl
    {
        private readonly TextBox page = new TextBox
        {
            Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both,
            Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9F)
        };
        private object reportSource;

        public CrystalReportViewer()
        {
            Controls.Add(page);
        }

        /// <summary>A ReportDocument, or an ICachedReport whose CreateReport() gives one.</summary>
        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                ICachedReport cached = value as ICachedReport;
                ReportDocument report = cached != null ? cached.CreateReport() : value as ReportDocument;
                page.Text = report == null ? "" : PlainText.Render(report.WriteTo);
            }
        }

        public int ActiveViewIndex { get; set; }

        public string SelectionFormula { get; set; }

        public string ViewTimeSelectionFormula { get; set; }

        // This viewer has no group tree, refresh button, logo or tool panel: the settings are only kept.
        public bool ShowGroupTreeButton { get; set; }

        public bool ShowRefreshButton { get; set; }

        public bool ShowLogo { get; set; }

        public ToolPanelViewType ToolPanelView { get; set; }
    }
}
