// Stand-in for Excel automation (Microsoft.Office.Interop.Excel): Range with its Font, Interior and
// Borders, as the program calls them (values, column widths, row heights, alignment, wrapping,
// merging, fonts, fill colours, thin borders, auto-fit), applied to NPOI cells.
using System;
using System.Text.RegularExpressions;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        readonly Worksheet ws;
        readonly int r1, c1, r2, c2;   // 0-based, inclusive

        internal Range(Worksheet ws, int r1, int c1, int r2, int c2)
        {
            this.ws = ws; this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2;
        }

        /// <summary>
        /// [row, column] (1-based, from this range's first cell) or an address: ["B4", missing],
        /// ["B3", "C6"], ["B:B", missing]. Setting it sets the value of the cells it names.
        /// </summary>
        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get { return At(RowIndex, ColumnIndex); }
            set { At(RowIndex, ColumnIndex).Value2 = (object)value; }
        }

        internal Range At(object RowIndex, object ColumnIndex)
        {
            if (!(RowIndex is string first))
            {
                int r = r1 + Convert.ToInt32(RowIndex) - 1, c = c1 + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(ws, r, c, r, c);
            }
            Range a = Address(first);
            if (!(ColumnIndex is string second)) return a;
            Range b = Address(second);
            return new Range(ws, Math.Min(a.r1, b.r1), Math.Min(a.c1, b.c1), Math.Max(a.r2, b.r2), Math.Max(a.c2, b.c2));
        }

        Range Address(string address)
        {
            string[] parts = address.Replace("$", "").ToUpperInvariant().Split(':');
            int[] from = Cell(parts[0], false), to = Cell(parts[parts.Length - 1], true);
            return new Range(ws, from[0], from[1], to[0], to[1]);
        }

        /// <summary>"C12" → {11, 2}; a bare column ("B") means its first or last row.</summary>
        int[] Cell(string part, bool last)
        {
            Match m = Regex.Match(part, "^([A-Z]+)([0-9]*)$");
            if (!m.Success) throw new ArgumentException("Not a cell address: " + part);
            int row = m.Groups[2].Value == "" ? (last ? MaxRow : 0) : int.Parse(m.Groups[2].Value) - 1;
            return new[] { row, CellReference.ConvertColStringToIndex(m.Groups[1].Value) };
        }

        int MaxRow { get { return ws.Book.Book.SpreadsheetVersion.LastRowIndex; } }
        int MaxColumn { get { return ws.Book.Book.SpreadsheetVersion.LastColumnIndex; } }

        /// <summary>Last row and column to visit: a range that runs to the sheet's edge stops at the last used cell.</summary>
        int LastRow { get { return r2 < MaxRow ? r2 : Math.Max(r1, ws.Sheet.LastRowNum); } }
        int LastColumn
        {
            get
            {
                if (c2 < MaxColumn) return c2;
                int used = c1;
                foreach (IRow row in ws.Sheet) used = Math.Max(used, row.LastCellNum - 1);
                return used;
            }
        }

        IRow Row(int r) { return ws.Sheet.GetRow(r) ?? ws.Sheet.CreateRow(r); }
        ICell Cell(int r, int c) { IRow row = Row(r); return row.GetCell(c) ?? row.CreateCell(c); }

        void EachCell(Action<ICell> action)
        {
            int lastRow = LastRow, lastColumn = LastColumn;
            for (int r = r1; r <= lastRow; r++)
                for (int c = c1; c <= lastColumn; c++) action(Cell(r, c));
        }

        internal void Restyle(string change, Action<ICellStyle> apply)
        {
            EachCell(cell => cell.CellStyle = ws.Book.Style(cell.CellStyle, change, apply));
        }

        internal void Refont(string change, Action<IFont> apply)
        {
            EachCell(cell =>
            {
                IFont font = ws.Book.Font(cell.CellStyle.GetFont(ws.Book.Book), change, apply);
                cell.CellStyle = ws.Book.Style(cell.CellStyle, "font " + font.Index, s => s.SetFont(font));
            });
        }

        /// <summary>The value of the first cell (numbers as double, as Value2 gives them); setting it fills every cell.</summary>
        public object Value2
        {
            get
            {
                ICell cell = ws.Sheet.GetRow(r1)?.GetCell(c1);
                if (cell == null) return null;
                CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
                switch (type)
                {
                    case CellType.Numeric: return cell.NumericCellValue;
                    case CellType.Boolean: return cell.BooleanCellValue;
                    case CellType.String: return cell.StringCellValue;
                    default: return null;
                }
            }
            set { EachCell(cell => Put(cell, value)); }
        }

        /// <summary>Stores a value as Excel does: a leading apostrophe marks text and is not kept; dates get a date format.</summary>
        void Put(ICell cell, object value)
        {
            switch (value)
            {
                case null:
                case DBNull _: cell.SetBlank(); break;
                case string s: cell.SetCellValue(s.StartsWith("'") ? s.Substring(1) : s); break;
                case bool b: cell.SetCellValue(b); break;
                case DateTime d:
                    cell.SetCellValue(d);
                    cell.CellStyle = ws.Book.Style(cell.CellStyle, "date", st => st.DataFormat = 14);
                    break;
                case IConvertible n when n.GetTypeCode() >= TypeCode.SByte && n.GetTypeCode() <= TypeCode.Decimal:
                    cell.SetCellValue(Convert.ToDouble(n)); break;
                default: cell.SetCellValue(value.ToString()); break;
            }
        }

        /// <summary>A number format for every cell of the range; "@" keeps what is typed as text.</summary>
        public object NumberFormat
        {
            set { string format = Convert.ToString(value); Restyle("format " + format, s => s.DataFormat = ws.Book.Book.CreateDataFormat().GetFormat(format)); }
        }

        /// <summary>Width in characters, for every column of the range.</summary>
        public object ColumnWidth
        {
            set { for (int c = c1; c <= LastColumn; c++) ws.Sheet.SetColumnWidth(c, (int)Math.Round(Convert.ToDouble(value) * 256)); }
        }

        /// <summary>Height in points, for every row of the range.</summary>
        public object RowHeight
        {
            set { for (int r = r1; r <= LastRow; r++) Row(r).HeightInPoints = Convert.ToSingle(value); }
        }

        public object VerticalAlignment
        {
            set
            {
                int v = Convert.ToInt32(value);
                var align = v == -4160 ? NPOI.SS.UserModel.VerticalAlignment.Top
                          : v == -4108 ? NPOI.SS.UserModel.VerticalAlignment.Center : NPOI.SS.UserModel.VerticalAlignment.Bottom;
                Restyle("valign " + align, s => s.VerticalAlignment = align);
            }
        }

        public object HorizontalAlignment
        {
            set
            {
                int v = Convert.ToInt32(value);
                var align = v == -4131 ? NPOI.SS.UserModel.HorizontalAlignment.Left
                          : v == -4108 ? NPOI.SS.UserModel.HorizontalAlignment.Center
                          : v == -4152 ? NPOI.SS.UserModel.HorizontalAlignment.Right : NPOI.SS.UserModel.HorizontalAlignment.General;
                Restyle("halign " + align, s => s.Alignment = align);
            }
        }

        public object WrapText
        {
            set { bool wrap = Convert.ToBoolean(value); Restyle("wrap " + wrap, s => s.WrapText = wrap); }
        }

        /// <summary>True merges the range into one cell; false undoes merges that lie inside it.</summary>
        public object MergeCells
        {
            set
            {
                var area = new CellRangeAddress(r1, LastRow, c1, LastColumn);
                if (Convert.ToBoolean(value)) { if (area.NumberOfCells > 1) ws.Sheet.AddMergedRegion(area); return; }
                for (int i = ws.Sheet.NumMergedRegions - 1; i >= 0; i--)
                    if (area.Intersects(ws.Sheet.GetMergedRegion(i))) ws.Sheet.RemoveMergedRegion(i);
            }
        }

        public Font Font { get { return new Font(this); } }
        public Interior Interior { get { return new Interior(this); } }
        public Borders Borders { get { return new Borders(this); } }

        /// <summary>Fits the width of each column of the range to its contents.</summary>
        public object AutoFit()
        {
            for (int c = c1; c <= LastColumn; c++) ws.Sheet.AutoSizeColumn(c);
            return true;
        }

        internal bool Xls { get { return ws.Book.Book is HSSFWorkbook; } }

        /// <summary>An Excel colour number (as ColorTranslator.ToOle gives it: red + green·256 + blue·65536) as RGB bytes.</summary>
        internal static byte[] Rgb(object oleColour)
        {
            int v = Convert.ToInt32(oleColour);
            return new[] { (byte)(v & 0xFF), (byte)((v >> 8) & 0xFF), (byte)((v >> 16) & 0xFF) };
        }

        /// <summary>The nearest colour of the .xls palette.</summary>
        internal short Indexed(byte[] rgb)
        {
            return ((HSSFWorkbook)ws.Book.Book).GetCustomPalette().FindSimilarColor(rgb[0], rgb[1], rgb[2]).Indexed;
        }
    }

    public class Font
    {
        readonly Range range;
        internal Font(Range range) { this.range = range; }

        public object Name { set { string name = (string)value; range.Refont("name " + name, f => f.FontName = name); } }
        public object Size { set { double size = Convert.ToDouble(value); range.Refont("size " + size, f => f.FontHeightInPoints = size); } }
        public object Bold { set { bool bold = Convert.ToBoolean(value); range.Refont("bold " + bold, f => f.IsBold = bold); } }

        public object Color
        {
            set
            {
                byte[] rgb = Range.Rgb(value);
                if (range.Xls) { short index = range.Indexed(rgb); range.Refont("color " + index, f => f.Color = index); }
                else range.Refont("color " + value, f => ((XSSFFont)f).SetColor(new XSSFColor(rgb)));
            }
        }
    }

    public class Interior
    {
        readonly Range range;
        internal Interior(Range range) { this.range = range; }

        /// <summary>A solid fill of this colour.</summary>
        public object Color
        {
            set
            {
                byte[] rgb = Range.Rgb(value);
                if (range.Xls)
                {
                    short index = range.Indexed(rgb);
                    range.Restyle("fill " + index, s => { s.FillPattern = FillPattern.SolidForeground; s.FillForegroundColor = index; });
                }
                else range.Restyle("fill " + value, s => { s.FillPattern = FillPattern.SolidForeground; ((XSSFCellStyle)s).SetFillForegroundColor(new XSSFColor(rgb)); });
            }
        }

        /// <summary>xlColorIndexNone removes the fill; 1–56 are the colours of Excel's palette.</summary>
        public object ColorIndex
        {
            set
            {
                int index = Convert.ToInt32(value);
                if (index == (int)XlColorIndex.xlColorIndexNone) range.Restyle("nofill", s => s.FillPattern = FillPattern.NoFill);
                else range.Restyle("fill index " + index, s => { s.FillPattern = FillPattern.SolidForeground; s.FillForegroundColor = (short)(index + 7); });
            }
        }
    }

    public class Borders
    {
        readonly Range range;
        internal Borders(Range range) { this.range = range; }

        /// <summary>True (or xlContinuous, 1) draws a thin line on every edge of every cell; anything else removes them.</summary>
        public object Value
        {
            set
            {
                var line = Equals(value, true) || Equals(value, 1) ? BorderStyle.Thin : BorderStyle.None;
                range.Restyle("border " + line, s => s.BorderTop = s.BorderBottom = s.BorderLeft = s.BorderRight = line);
            }
        }
    }
}
