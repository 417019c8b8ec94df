// Stand-in for the RDLC report processor (Microsoft.Reporting.WinForms.LocalReport and the types it
// takes): keeps the parameters and data sources it is given and renders them plainly (report name,
// parameters, each data source's rows) to PDF with iTextSharp. No .rdlc layout is read, so no
// sub-report is known and SubreportProcessing is never raised.
using CrystalDecisions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using iTextSharp.text;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode
    {
        Local
    }

    public sealed class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values = new List<string> { value };
        }

        public string Name { get; private set; }

        public IList<string> Values { get; private set; }
    }

    public sealed class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public object Value { get; private set; }
    }

    /// <summary>A remark from rendering; this renderer makes none.</summary>
    public sealed class Warning
    {
        private Warning() { }
    }

    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);

    public sealed class SubreportProcessingEventArgs : EventArgs
    {
        internal SubreportProcessingEventArgs(string reportPath, IEnumerable<ReportParameter> parameters)
        {
            ReportPath = reportPath;
            Parameters = parameters.ToDictionary(p => p.Name, StringComparer.OrdinalIgnoreCase);
            DataSources = new Collection<ReportDataSource>();
        }

        public string ReportPath { get; private set; }

        public IDictionary<string, ReportParameter> Parameters { get; private set; }

        public Collection<ReportDataSource> DataSources { get; private set; }
    }

    public sealed class LocalReport
    {
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();
        private readonly Collection<ReportDataSource> dataSources = new Collection<ReportDataSource>();

        internal LocalReport() { }

        public string ReportPath { get; set; }

        public Collection<ReportDataSource> DataSources { get { return dataSources; } }

#pragma warning disable 67 // see the note at the top
        public event SubreportProcessingEventHandler SubreportProcessing;
#pragma warning restore 67

        /// <summary>Sets one parameter, replacing an earlier value of the same name.</summary>
        public void SetParameters(ReportParameter parameter)
        {
            parameters.RemoveAll(p => string.Equals(p.Name, parameter.Name, StringComparison.OrdinalIgnoreCase));
            parameters.Add(parameter);
        }

        /// <summary>Nothing is processed ahead: each render reads the current parameters and sources.</summary>
        public void Refresh() { }

        /// <summary>Renders "PDF"; the device info's PageWidth, PageHeight and Margin* (in, cm, mm) set the page.</summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding,
            out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            // Only PDF is rendered here: the real LocalReport also renders formats such as Excel,
            // Word and Image, while this one throws for anything but PDF.
            if (!string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Only PDF rendering is available, not " + format);
            XElement info = string.IsNullOrEmpty(deviceInfo) ? new XElement("DeviceInfo") : XElement.Parse(deviceInfo);
            // Any page size or margin left out of the device info falls back to A4 with 36-point
            // (half-inch) margins here. The real processor takes these from the .rdlc layout
            // instead. For example, a PageWidth of "8.5in" becomes 8.5 × 72 = 612 points, but
            // "612pt" has no unit that Points knows, so the page stays A4 wide.
            Rectangle page = new Rectangle(Points(info, "PageWidth", PageSize.A4.Width), Points(info, "PageHeight", PageSize.A4.Height));
            byte[] pdf = PlainPdf.Render(WriteTo, page, Points(info, "MarginLeft", 36), Points(info, "MarginRight", 36),
                Points(info, "MarginTop", 36), Points(info, "MarginBottom", 36));
            mimeType = "application/pdf";
            encoding = null;
            fileNameExtension = "pdf";
            streams = new string[0];
            warnings = new Warning[0];
            return pdf;
        }

        internal void WriteTo(IPlainWriter writer)
        {
            string path = ReportPath ?? "";
            string name = path.Substring(path.LastIndexOfAny(new[] { '\\', '/' }) + 1);
            writer.Heading(name.EndsWith(".rdlc", StringComparison.OrdinalIgnoreCase) ? name.Substring(0, name.Length - 5) : name);
            foreach (ReportParameter parameter in parameters)
                writer.Line(parameter.Name + ": " + string.Join(", ", parameter.Values));
            foreach (ReportDataSource source in dataSources)
            {
                writer.Heading(source.Name);
                DataTable table = source.Value as DataTable;
                if (table != null) writer.Table(table);
                else if (source.Value != null) writer.Line(Convert.ToString(source.Value));
            }
        }

        private static float Points(XElement info, string name, float otherwise)
        {
            string text = ((string)info.Element(name) ?? "").Trim().ToLowerInvariant();
            float perUnit = text.EndsWith("in") ? 72f : text.EndsWith("cm") ? 72f / 2.54f : text.EndsWith("mm") ? 72f / 25.4f : 0f;
            float number;
            if (perUnit == 0f || !float.TryParse(text.Substring(0, text.Length - 2), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return otherwise;
            return number * perUnit;
        }
    }
}
