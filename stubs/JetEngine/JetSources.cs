// Stands in for the Access database engine (Jet/ACE OLE DB): its Text and Excel sources. A
// [Text;DATABASE=dir].[file.txt] source is read with the file's schema.ini section; an Excel workbook
// (read through NPOI) becomes one table per sheet, named "<sheet>$".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;
using NPOI.SS.UserModel;

namespace JetEngine
{
    internal static class JetSources
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>The path as given, or with Windows backslashes read as folder separators; null
        /// when neither names an existing file.</summary>
        internal static string Existing(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            if (File.Exists(path)) return path;
            string local = Local(path);
            return File.Exists(local) ? local : null;
        }

        internal static string Local(string path)
        {
            return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
        }

        static string InFolder(string dir, string file)
        {
            return Existing(Path.Combine(dir, file)) ?? Existing(dir + "\\" + file);
        }

        // ---------------------------------------------------------------- text files

        /// <summary>Fills temp table <paramref name="table"/> from dir/file as the Text ISAM reads it:
        /// the schema.ini section [file] gives the delimiter, the header row and the ColN=NAME Type
        /// columns; without one, the header names the columns and every column is text. Empty
        /// fields are NULL.</summary>
        internal static void LoadText(SqliteConnection conn, SqliteTransaction tx, string dir, string file, string table)
        {
            string path = InFolder(dir, file);
            if (path == null) throw new FileNotFoundException("The Microsoft Jet database engine could not find the object '" + file + "'.", file);
            char delim = ',';
            bool header = true;
            var cols = new List<KeyValuePair<string, string>>();
            string ini = InFolder(dir, "schema.ini");
            if (ini != null)
            {
                bool inSection = false;
                foreach (string raw in File.ReadAllLines(ini))
                {
                    string line = raw.Trim();
                    if (line.StartsWith("[")) { inSection = string.Equals(line.Trim('[', ']'), file, StringComparison.OrdinalIgnoreCase); continue; }
                    int eq = line.IndexOf('=');
                    if (!inSection || eq < 0) continue;
                    string key = line.Substring(0, eq).Trim(), val = line.Substring(eq + 1).Trim();
                    if (key.Equals("ColNameHeader", StringComparison.OrdinalIgnoreCase)) header = val.Equals("True", StringComparison.OrdinalIgnoreCase);
                    else if (key.Equals("Format", StringComparison.OrdinalIgnoreCase))
                    {
                        // Only Delimited(x) and TabDelimited change the delimiter here. A
                        // FixedLength format, which Jet's Text driver also reads, is ignored, so
                        // such a file is still split on commas.
                        if (val.StartsWith("Delimited(", StringComparison.OrdinalIgnoreCase) && val.Length > 11) delim = val[10];
                        else if (val.Equals("TabDelimited", StringComparison.OrdinalIgnoreCase)) delim = '\t';
                    }
                    else if (key.StartsWith("Col", StringComparison.OrdinalIgnoreCase) && key.Length > 3 && char.IsDigit(key[3]))
                    {
                        string[] p = val.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        int n = int.Parse(key.Substring(3), Inv);
                        while (cols.Count < n) cols.Add(new KeyValuePair<string, string>("F" + (cols.Count + 1), "Char"));
                        cols[n - 1] = new KeyValuePair<string, string>(p[0].Trim('"'), p.Length > 1 ? p[1] : "Char");
                    }
                }
            }
            var rows = new List<string[]>();
            // The file is always read as UTF-8 here. Jet's Text driver instead takes the
            // CharacterSet entry of schema.ini, or the system's ANSI code page when there is none.
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                if (line.Length == 0) continue;
                // Each line is split at every delimiter, and only quotes wrapping a whole field
                // are dropped. A quoted field that holds the delimiter is therefore cut in two,
                // and doubled quotes stay doubled. Jet's Text driver keeps such a field whole.
                rows.Add(line.Split(delim).Select(f => f.Length > 1 && f[0] == '"' && f[f.Length - 1] == '"' ? f.Substring(1, f.Length - 2) : f).ToArray());
            }
            if (header && rows.Count > 0)
            {
                string[] names = rows[0];
                rows.RemoveAt(0);
                for (int i = cols.Count; i < names.Length; i++)
                    if (names[i].Trim().Length > 0) cols.Add(new KeyValuePair<string, string>(names[i].Trim(), "Char"));
            }
            // A trailing delimiter leaves an empty last field; more fields than columns become F<n>.
            int width = rows.Count == 0 ? 0 : rows.Max(r => r.Length);
            for (int i = cols.Count; i < width; i++)
                if (rows.Any(r => i < r.Length && r[i].Length > 0)) cols.Add(new KeyValuePair<string, string>("F" + (i + 1), "Char"));
            if (cols.Count == 0) cols.Add(new KeyValuePair<string, string>("F1", "Char"));

            // Columns not typed in schema.ini are always text here. Jet's Text driver guesses each
            // such column's type by scanning the file's first rows.
            string[] types = cols.Select(c => TextType(c.Value)).ToArray();
            Exec(conn, tx, "CREATE TEMP TABLE " + JetConnection.Quote(table) + " (" +
                string.Join(", ", cols.Select((c, i) => JetConnection.Quote(c.Key) + " " + types[i])) + ")");
            Insert(conn, tx, table, cols.Count, rows.Select(r => Enumerable.Range(0, cols.Count).Select(i => TextValue(i < r.Length ? r[i] : "", types[i]))));
        }

        static string TextType(string jetType)
        {
            switch (jetType.ToUpperInvariant())
            {
                case "INTEGER": case "SHORT": case "LONG": case "BYTE": return "INTEGER";
                case "CURRENCY": case "DECIMAL": return "JETCURRENCY";
                case "DOUBLE": case "SINGLE": case "FLOAT": return "DOUBLE";
                case "DATE": case "DATETIME": return "JETDATETIME";
                case "BIT": return "JETYESNO";
                default: return "TEXT COLLATE NOCASE";
            }
        }

        static object TextValue(string s, string type)
        {
            if (s.Length == 0) return DBNull.Value;
            double x;
            switch (type)
            {
                case "INTEGER": return double.TryParse(s.Trim(), NumberStyles.Float, Inv, out x) ? (object)(long)Math.Round(x) : DBNull.Value;
                case "JETCURRENCY": case "DOUBLE": return double.TryParse(s.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, Inv, out x) ? (object)x : DBNull.Value;
                case "JETDATETIME": DateTime d; return JetValue.TryParseDate(s, false, out d) ? (object)JetValue.ToIso(d) : DBNull.Value;
                case "JETYESNO": return s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) || s.Trim() == "1" || s.Trim() == "-1" ? -1L : 0L;
                default: return s;
            }
        }

        // ---------------------------------------------------------------- workbooks

        /// <summary>One table "&lt;sheet&gt;$" per sheet. With HDR the first row names the columns
        /// (F1, F2, ... where blank). A column whose cells are all numbers, all dates or all yes/no
        /// keeps that type; a mixed column reads as text, as with IMEX=1. Empty cells are NULL.</summary>
        internal static void LoadWorkbook(SqliteConnection conn, string path, bool header)
        {
            IWorkbook book;
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                book = WorkbookFactory.Create(fs);
            var fmt = new DataFormatter(Inv);
            for (int s = 0; s < book.NumberOfSheets; s++)
            {
                ISheet sheet = book.GetSheetAt(s);
                int last = sheet.LastRowNum, width = 0;
                for (int r = 0; r <= last; r++) { IRow row = sheet.GetRow(r); if (row != null) width = Math.Max(width, (int)row.LastCellNum); }
                var names = new List<string>();
                int first = 0;
                for (int c = 0; c < Math.Max(width, 1); c++)
                {
                    string name = "";
                    if (header && sheet.GetRow(0) != null && sheet.GetRow(0).GetCell(c) != null) name = fmt.FormatCellValue(sheet.GetRow(0).GetCell(c)).Trim();
                    if (name.Length == 0) name = "F" + (c + 1);
                    string unique = name;
                    for (int k = 1; names.Any(n => string.Equals(n, unique, StringComparison.OrdinalIgnoreCase)); k++) unique = name + k;
                    names.Add(unique);
                }
                if (header) first = 1;
                var cells = new List<object[]>();
                for (int r = first; r <= last; r++)
                {
                    IRow row = sheet.GetRow(r);
                    var vals = new object[names.Count];
                    for (int c = 0; c < names.Count; c++) vals[c] = Cell(row == null ? null : row.GetCell(c), fmt);
                    cells.Add(vals);
                }
                var types = new string[names.Count];
                for (int c = 0; c < names.Count; c++)
                {
                    // A column's type comes from all of its cells, and any mix of types makes it
                    // text. The Excel driver without IMEX=1 instead guesses from the first rows
                    // and gives NULL for cells of another type.
                    var kinds = cells.Select(v => v[c]).Where(v => v != null).Select(v => v.GetType()).Distinct().ToList();
                    types[c] = kinds.Count != 1 || kinds[0] == typeof(string) ? "TEXT COLLATE NOCASE"
                        : kinds[0] == typeof(double) ? "DOUBLE" : kinds[0] == typeof(DateTime) ? "JETDATETIME" : "JETYESNO";
                    foreach (object[] v in cells)
                    {
                        if (v[c] == null) { v[c] = DBNull.Value; continue; }
                        if (types[c].StartsWith("TEXT")) v[c] = v[c] is string ? v[c] : v[c] is DateTime ? JetValue.Text(v[c]) : Convert.ToString(v[c], Inv);
                        else if (v[c] is DateTime) v[c] = JetValue.ToIso((DateTime)v[c]);
                        else if (v[c] is bool) v[c] = (bool)v[c] ? -1L : 0L;
                    }
                }
                string table = sheet.SheetName + "$";
                Exec(conn, null, "CREATE TABLE " + JetConnection.Quote(table) + " (" + string.Join(", ", names.Select((n, i) => JetConnection.Quote(n) + " " + types[i])) + ")");
                Insert(conn, null, table, names.Count, cells);
            }
        }

        static object Cell(ICell cell, DataFormatter fmt)
        {
            if (cell == null) return null;
            CellType t = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (t)
            {
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(cell)) return cell.DateCellValue;
                    return cell.NumericCellValue;
                case CellType.String:
                    string s = cell.StringCellValue;
                    return s.Length == 0 ? null : s;
                case CellType.Boolean: return cell.BooleanCellValue;
                default: return null;
            }
        }

        // ---------------------------------------------------------------- helpers

        static void Exec(SqliteConnection conn, SqliteTransaction tx, string sql)
        {
            using (var c = conn.CreateCommand()) { c.Transaction = tx; c.CommandText = sql; c.ExecuteNonQuery(); }
        }

        static void Insert(SqliteConnection conn, SqliteTransaction tx, string table, int n, IEnumerable<IEnumerable<object>> rows)
        {
            using (var c = conn.CreateCommand())
            {
                c.Transaction = tx;
                c.CommandText = "INSERT INTO " + JetConnection.Quote(table) + " VALUES (" + string.Join(", ", Enumerable.Repeat("?", n)) + ")";
                var ps = new SqliteParameter[n];
                for (int i = 0; i < n; i++) { ps[i] = new SqliteParameter(); c.Parameters.Add(ps[i]); }
                foreach (IEnumerable<object> row in rows)
                {
                    int i = 0;
                    foreach (object v in row) ps[i++].Value = v;
                    c.ExecuteNonQuery();
                }
            }
        }
    }
}
