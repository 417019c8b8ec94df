// Part of the stand-ins for Crystal Reports and the RDLC renderer: the plain renderer behind export (PDF through
// iTextSharp) and the viewer (text): headings, lines and tables, in the order a report writes them.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace CrystalDecisions
{
    internal interface IPlainWriter
    {
        void Heading(string text);
        void Line(string text);
        void Table(DataTable table);
    }

    internal sealed class PlainPdf : IPlainWriter
    {
        /// <summary>About five figures of the tables' 7-point font beside the cells' padding.</summary>
        private const float MinColumnWidth = 24;

        private readonly Document document;

        private PlainPdf(Document document) { this.document = document; }

        internal static byte[] Render(Action<IPlainWriter> write, Rectangle page, float left, float right, float top, float bottom)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                Document document = new Document(page, left, right, top, bottom);
                PdfWriter.GetInstance(document, stream);
                document.Open();
                write(new PlainPdf(document));
                document.Close();
                return stream.ToArray();
            }
        }

        public void Heading(string text)
        {
            document.Add(new Paragraph(text, FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 12)) { SpacingBefore = 8, SpacingAfter = 4 });
        }

        public void Line(string text)
        {
            document.Add(new Paragraph(text, FontFactory.GetFont(FontFactory.HELVETICA, 9)));
        }

        public void Table(DataTable table)
        {
            if (table.Columns.Count == 0) return;
            // A table whose columns get less than MinColumnWidth of the page can't show its values
            // in cells: each row is written as one "column: value" line per field instead.
            if ((document.PageSize.Width - document.LeftMargin - document.RightMargin) / table.Columns.Count < MinColumnWidth)
            {
                foreach (DataRow row in table.Rows)
                    foreach (DataColumn column in table.Columns)
                        document.Add(new Paragraph(column.ColumnName + ": " + Convert.ToString(row[column]), FontFactory.GetFont(FontFactory.HELVETICA, 9)) { SpacingBefore = column.Ordinal == 0 ? 6 : 0 });
                return;
            }
            PdfPTable grid = new PdfPTable(table.Columns.Count) { WidthPercentage = 100, HeaderRows = 1, SpacingBefore = 4 };
            Font bold = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 7), plain = FontFactory.GetFont(FontFactory.HELVETICA, 7);
            foreach (DataColumn column in table.Columns) grid.AddCell(new Phrase(column.ColumnName, bold));
            foreach (DataRow row in table.Rows)
                foreach (object value in row.ItemArray) grid.AddCell(new Phrase(Convert.ToString(value), plain));
            document.Add(grid);
        }
    }

    internal sealed class PlainText : IPlainWriter
    {
        private readonly StringBuilder text = new StringBuilder();

        internal static string Render(Action<IPlainWriter> write)
        {
            PlainText writer = new PlainText();
            write(writer);
            return writer.text.ToString();
        }

        public void Heading(string text) { (this.text.Length > 0 ? this.text.AppendLine() : this.text).AppendLine(text).AppendLine(new string('=', text.Length)); }

        public void Line(string text) { this.text.AppendLine(text); }

        public void Table(DataTable table)
        {
            string[][] rows = new[] { table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray() }
                .Concat(table.Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(v => Convert.ToString(v)).ToArray())).ToArray();
            int[] widths = Enumerable.Range(0, table.Columns.Count).Select(i => Math.Min(40, rows.Max(r => r[i].Length))).ToArray();
            foreach (string[] row in rows)
                text.AppendLine(string.Join(" | ", row.Select((cell, i) => cell.PadRight(widths[i]))).TrimEnd());
        }
    }
}
