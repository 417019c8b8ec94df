// Stand-in for Excel automation (Microsoft.Office.Interop.Excel): Application, Workbooks, Workbook,
// Sheets, Worksheet and the enums that the program calls, written from its calls. There is no Excel
// here; the workbooks are real .xls (HSSF) and .xlsx (XSSF) files read and written with NPOI.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat { xlWorkbookNormal = -4143, xlOpenXMLWorkbook = 51 }
    public enum XlSaveAsAccessMode { xlExclusive = 3 }
    public enum XlPlatform { xlWindows = 2 }
    public enum XlVAlign { xlVAlignTop = -4160 }
    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignLeft = -4131 }
    public enum XlColorIndex { xlColorIndexNone = -4142 }

    public class Application
    {
        public Application() { Workbooks = new Workbooks(); }

        public Workbooks Workbooks { get; private set; }
        /// <summary>
        /// This value is only stored, and this stub never shows a dialog. Excel, with alerts on,
        /// asks before changes are discarded or a sheet is deleted.
        /// </summary>
        public bool DisplayAlerts { get; set; } = true;

        /// <summary>Closes every open workbook without saving it.</summary>
        public void Quit()
        {
            foreach (Workbook book in Workbooks.Opened.ToArray()) book.Close(false);
        }
    }

    public class Workbooks
    {
        internal readonly List<Workbook> Opened = new List<Workbook>();

        /// <summary>A new workbook with one sheet, Sheet1, not yet saved anywhere.</summary>
        public Workbook Add(object Template = null)
        {
            // Template is ignored, and the new workbook is always .xlsx with one sheet. Excel
            // builds it from the template or from its setting for sheets in a new workbook.
            IWorkbook book = new XSSFWorkbook();
            book.CreateSheet("Sheet1");
            return Track(new Workbook(this, book, null));
        }

        public Workbook Open(object Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null,
            object Delimiter = null, object Editable = null, object Notify = null, object Converter = null,
            object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            // Only the file name is used. ReadOnly, Password and the other arguments are ignored
            // here, unlike Excel, which applies them.
            string path = Path.GetFullPath((string)Filename);
            IWorkbook book;
            using (var data = new MemoryStream(File.ReadAllBytes(path)))
                book = WorkbookFactory.Create(data);
            return Track(new Workbook(this, book, path));
        }

        Workbook Track(Workbook book) { Opened.Add(book); return book; }
    }

    public interface _Workbook
    {
        void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null);
    }

    public class Workbook : _Workbook
    {
        readonly Workbooks owner;
        internal IWorkbook Book;
        string path;
        readonly Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
        readonly Dictionary<string, IFont> fonts = new Dictionary<string, IFont>();

        internal Workbook(Workbooks owner, IWorkbook book, string path)
        {
            this.owner = owner; Book = book; this.path = path;
            Sheets = new Sheets(this);
        }

        public Sheets Sheets { get; private set; }
        public Sheets Worksheets { get { return Sheets; } }
        public object ActiveSheet { get { return new Worksheet(this, Book.GetSheetAt(Book.ActiveSheetIndex)); } }

        public void Save()
        {
            // Excel saves a workbook that has never been saved under a default name in its default
            // folder; this stub throws instead.
            if (path == null) throw new InvalidOperationException("The workbook has not been saved yet; use SaveAs.");
            using (var file = new FileStream(path, FileMode.Create, FileAccess.Write)) Book.Write(file);
        }

        public void SaveAs(object Filename, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlExclusive,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            string target = Path.GetFullPath((string)Filename);
            // Only .xls and .xlsx can be written. Password, AccessMode and the other arguments are
            // ignored here, unlike Excel, which applies them.
            bool xls = FileFormat is XlFileFormat format ? format == XlFileFormat.xlWorkbookNormal
                                                        : Path.GetExtension(target).ToUpperInvariant() == ".XLS";
            if (xls != (Book is HSSFWorkbook)) ConvertTo(xls ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook());
            path = target;
            Save();
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            // If SaveChanges is not true, the workbook closes unsaved and with no prompt. Excel,
            // with alerts on, asks about unsaved changes when SaveChanges is left out.
            if (SaveChanges is bool save && save)
            {
                if (Given(Filename)) SaveAs(Filename); else Save();
            }
            Book.Close();
            owner.Opened.Remove(this);
        }

        internal static bool Given(object argument) { return argument != null && argument != Missing.Value; }

        internal void Activate(int index)
        {
            for (int i = 0; i < Book.NumberOfSheets; i++) Book.GetSheetAt(i).IsSelected = i == index;
            Book.SetActiveSheet(index);
        }

        /// <summary>
        /// The style that <paramref name="from"/> becomes after one change; equal changes share one
        /// style so the file does not gain a style per cell.
        /// </summary>
        internal ICellStyle Style(ICellStyle from, string change, Action<ICellStyle> apply)
        {
            string key = from.Index + "|" + change;
            if (!styles.TryGetValue(key, out ICellStyle style))
            {
                style = Book.CreateCellStyle();
                style.CloneStyleFrom(from);
                apply(style);
                styles[key] = style;
            }
            return style;
        }

        internal IFont Font(IFont from, string change, Action<IFont> apply)
        {
            string key = from.Index + "|" + change;
            if (!fonts.TryGetValue(key, out IFont font))
            {
                font = Book.CreateFont();
                font.FontName = from.FontName;
                font.FontHeight = from.FontHeight;
                font.IsBold = from.IsBold;
                font.IsItalic = from.IsItalic;
                font.Underline = from.Underline;
                if (from is XSSFFont x && x.GetXSSFColor() != null) ((XSSFFont)font).SetColor(x.GetXSSFColor());
                else font.Color = from.Color;
                apply(font);
                fonts[key] = font;
            }
            return font;
        }

        /// <summary>Moves the sheets, their names and cell values (not the formatting) into a workbook of the other file type.</summary>
        void ConvertTo(IWorkbook target)
        {
            for (int i = 0; i < Book.NumberOfSheets; i++)
            {
                ISheet from = Book.GetSheetAt(i), to = target.CreateSheet(from.SheetName);
                foreach (IRow row in from)
                    foreach (ICell cell in row)
                    {
                        ICell copy = (to.GetRow(row.RowNum) ?? to.CreateRow(row.RowNum)).CreateCell(cell.ColumnIndex);
                        switch (cell.CellType)
                        {
                            case CellType.Numeric: copy.SetCellValue(cell.NumericCellValue); break;
                            case CellType.Boolean: copy.SetCellValue(cell.BooleanCellValue); break;
                            case CellType.Formula: copy.SetCellFormula(cell.CellFormula); break;
                            case CellType.String: copy.SetCellValue(cell.StringCellValue); break;
                        }
                    }
            }
            target.SetActiveSheet(Book.ActiveSheetIndex);
            Book.Close();
            Book = target;
            styles.Clear();
            fonts.Clear();
        }
    }

    public class Sheets : IEnumerable
    {
        readonly Workbook book;
        internal Sheets(Workbook book) { this.book = book; }

        public int Count { get { return book.Book.NumberOfSheets; } }

        /// <summary>A sheet by name or by 1-based position.</summary>
        public object this[object Index]
        {
            get
            {
                int i = Index is string name ? book.Book.GetSheetIndex(name) : Convert.ToInt32(Index) - 1;
                // Excel raises a COMException for a bad sheet index; this stub throws
                // ArgumentException.
                if (i < 0 || i >= Count) throw new ArgumentException("No such sheet: " + Index);
                return new Worksheet(book, book.Book.GetSheetAt(i));
            }
        }

        /// <summary>
        /// Adds a sheet named SheetN, before <paramref name="Before"/>, after <paramref name="After"/>,
        /// or before the active sheet when neither is given, and makes it the active sheet.
        /// </summary>
        public object Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            IWorkbook b = book.Book;
            // Count and Type are ignored, so one blank worksheet is always added. In Excel, Count
            // can add several sheets at once.
            int position = Before is Worksheet before ? b.GetSheetIndex(before.Sheet)
                         : After is Worksheet after ? b.GetSheetIndex(after.Sheet) + 1
                         : b.ActiveSheetIndex;
            int n = b.NumberOfSheets + 1;
            while (b.GetSheet("Sheet" + n) != null) n++;
            ISheet sheet = b.CreateSheet("Sheet" + n);
            b.SetSheetOrder(sheet.SheetName, position);
            book.Activate(position);
            return new Worksheet(book, sheet);
        }

        public IEnumerator GetEnumerator()
        {
            var all = new List<Worksheet>();
            for (int i = 0; i < Count; i++) all.Add(new Worksheet(book, book.Book.GetSheetAt(i)));
            return all.GetEnumerator();
        }
    }

    public class Worksheet
    {
        internal readonly Workbook Book;
        internal readonly ISheet Sheet;
        internal Worksheet(Workbook book, ISheet sheet) { Book = book; Sheet = sheet; }

        public string Name
        {
            get { return Sheet.SheetName; }
            set { Book.Book.SetSheetName(Book.Book.GetSheetIndex(Sheet), value); }
        }

        /// <summary>The whole sheet; index it with an address (["B4", missing], ["B3", "C6"], ["B:B", missing]) or with [row, column].</summary>
        public Range Range { get { return Cells; } }
        public Range Cells { get { return new Range(this, 0, 0, Book.Book.SpreadsheetVersion.LastRowIndex, Book.Book.SpreadsheetVersion.LastColumnIndex); } }
        public Range Columns { get { return Cells; } }

        public Range get_Range(object Cell1, object Cell2 = null) { return Cells.At(Cell1, Cell2); }

        /// <summary>Removes the sheet; as in Excel, the last sheet of a workbook cannot be removed.</summary>
        public void Delete()
        {
            IWorkbook b = Book.Book;
            if (b.NumberOfSheets == 1) throw new InvalidOperationException("A workbook must contain at least one sheet.");
            int index = b.GetSheetIndex(Sheet), active = b.ActiveSheetIndex;
            b.RemoveSheetAt(index);
            Book.Activate(Math.Min(active > index ? active - 1 : active, b.NumberOfSheets - 1));
        }
    }
}
