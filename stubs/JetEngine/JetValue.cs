// Stands in for the Access database engine (Jet/ACE OLE DB): value conversions the engine applies
// the way Access does (dates kept as 'yyyy-MM-dd HH:mm:ss' text in SQLite, shown as dd/MM/yyyy).
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace JetEngine
{
    internal static class JetValue
    {
        internal const string IsoFormat = "yyyy-MM-dd HH:mm:ss";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly string[] Months = { "JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC" };
        static readonly Regex DateText = new Regex(
            @"^\s*(\d{1,4})\s*[/\-.]\s*(\d{1,2}|[A-Za-z]{3,9})\s*[/\-.]\s*(\d{1,4})(?:(?:\s+|T)(\d{1,2}):(\d{1,2})(?::(\d{1,2}))?\s*([AaPp][Mm])?)?\s*$");

        internal static bool IsNull(object v) { return v == null || v is DBNull; }

        internal static string ToIso(DateTime d) { return d.ToString(IsoFormat, Inv); }

        /// <summary>The storage form of a date: exactly 'yyyy-MM-dd HH:mm:ss'.</summary>
        internal static bool IsIso(string s)
        {
            if (s == null || s.Length != 19 || s[4] != '-' || s[7] != '-' || s[10] != ' ' || s[13] != ':' || s[16] != ':') return false;
            for (int i = 0; i < 19; i++)
                if (i != 4 && i != 7 && i != 10 && i != 13 && i != 16 && (s[i] < '0' || s[i] > '9')) return false;
            return true;
        }

        /// <summary>Date text as Access reads it. Text is read day first (dd/MM/yyyy) and a #literal#
        /// month first (MM/dd/yyyy); either falls back to the other order when the month would be
        /// over 12. A four-digit first part is a year (yyyy-MM-dd).</summary>
        internal static bool TryParseDate(string s, bool monthFirst, out DateTime d)
        {
            d = DateTime.MinValue;
            if (s == null) return false;
            if (IsIso(s)) return DateTime.TryParseExact(s, IsoFormat, Inv, DateTimeStyles.None, out d);
            Match m = DateText.Match(s);
            if (!m.Success) return false;
            string a = m.Groups[1].Value, b = m.Groups[2].Value, c = m.Groups[3].Value;
            int y, mo, da;
            int bn = MonthOf(b);
            if (a.Length == 4)
            {
                y = int.Parse(a); mo = bn; da = int.Parse(c);
            }
            else
            {
                int an = int.Parse(a);
                y = int.Parse(c);
                if (c.Length <= 2) y += y < 30 ? 2000 : 1900;
                if (!char.IsDigit(b[0])) { mo = bn; da = an; }
                else if (monthFirst) { mo = an; da = bn; if (mo > 12) { mo = bn; da = an; } }
                else { da = an; mo = bn; if (mo > 12) { mo = an; da = bn; } }
            }
            int h = 0, mi = 0, se = 0;
            if (m.Groups[4].Success)
            {
                h = int.Parse(m.Groups[4].Value); mi = int.Parse(m.Groups[5].Value);
                if (m.Groups[6].Success) se = int.Parse(m.Groups[6].Value);
                if (m.Groups[7].Success)
                {
                    bool pm = char.ToUpperInvariant(m.Groups[7].Value[0]) == 'P';
                    if (h == 12) h = 0;
                    if (pm) h += 12;
                }
            }
            if (mo < 1 || mo > 12 || y < 100 || y > 9999 || da < 1 || da > DateTime.DaysInMonth(y, mo) || h > 23 || mi > 59 || se > 59) return false;
            d = new DateTime(y, mo, da, h, mi, se);
            return true;
        }

        static int MonthOf(string s)
        {
            if (char.IsDigit(s[0])) return int.Parse(s);
            string u = s.ToUpperInvariant();
            for (int i = 0; i < 12; i++) if (u.StartsWith(Months[i], StringComparison.Ordinal)) return i + 1;
            return 0;
        }

        /// <summary>Any value as a date: stored text, dd/MM/yyyy text, or a day number.</summary>
        internal static bool TryDate(object v, out DateTime d)
        {
            d = DateTime.MinValue;
            if (IsNull(v)) return false;
            if (v is DateTime) { d = (DateTime)v; return true; }
            if (v is string) return TryParseDate((string)v, false, out d);
            try { d = DateTime.FromOADate(Convert.ToDouble(v, Inv)); return true; } catch { return false; }
        }

        internal static DateTime Date(object v)
        {
            DateTime d;
            if (!TryDate(v, out d)) throw new InvalidCastException("Data type mismatch in criteria expression.");
            return d;
        }

        internal static bool TryNumber(object v, out double x)
        {
            x = 0;
            if (IsNull(v)) return false;
            if (v is long || v is int || v is double || v is short || v is decimal || v is float || v is byte) { x = Convert.ToDouble(v, Inv); return true; }
            if (v is bool) { x = (bool)v ? -1 : 0; return true; }
            string s = Convert.ToString(v, Inv).Trim();
            if (s.Length == 0) return false;
            return double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, Inv, out x);
        }

        internal static double Number(object v)
        {
            double x;
            if (TryNumber(v, out x)) return x;
            DateTime d;
            if (v is string && IsIso((string)v) && TryDate(v, out d)) return d.ToOADate();
            throw new InvalidCastException("Data type mismatch in criteria expression.");
        }

        /// <summary>A value as Access shows it in text: dates dd/MM/yyyy (with the time when there is
        /// one), numbers without trailing zeros.</summary>
        internal static string Text(object v)
        {
            if (IsNull(v)) return null;
            string s = v as string;
            if (s != null)
            {
                if (!IsIso(s)) return s;
                DateTime d;
                return TryDate(s, out d) ? DateText_(d) : s;
            }
            if (v is DateTime) return DateText_((DateTime)v);
            if (v is double) return ((double)v).ToString("G15", Inv);
            if (v is byte[]) return Convert.ToBase64String((byte[])v);
            return Convert.ToString(v, Inv);
        }

        static string DateText_(DateTime d)
        {
            return d.TimeOfDay == TimeSpan.Zero ? d.ToString("dd/MM/yyyy", Inv) : d.ToString("dd/MM/yyyy HH:mm:ss", Inv);
        }

        /// <summary>VBA's Val: leading blanks and embedded spaces skipped, reads as far as a number goes.</summary>
        internal static double Val(string s)
        {
            // Unlike VBA's Val, which also reads &H hexadecimal and &O octal prefixes, this stub
            // stops at the '&' and returns 0 for such text.
            var sb = new System.Text.StringBuilder();
            bool dot = false, exp = false, digits = false;
            foreach (char ch in s)
            {
                if (ch == ' ' || ch == '\t' || ch == '\n' || ch == '\r') continue;
                if (ch >= '0' && ch <= '9') { sb.Append(ch); digits = true; }
                else if ((ch == '+' || ch == '-') && (sb.Length == 0 || (exp && (sb[sb.Length - 1] == 'E')))) sb.Append(ch);
                else if (ch == '.' && !dot && !exp) { sb.Append(ch); dot = true; }
                else if ((ch == 'e' || ch == 'E' || ch == 'd' || ch == 'D') && digits && !exp) { sb.Append('E'); exp = true; }
                else break;
            }
            string t = sb.ToString();
            while (t.Length > 0 && !char.IsDigit(t[t.Length - 1]) && t[t.Length - 1] != '.') t = t.Substring(0, t.Length - 1);
            double x;
            return double.TryParse(t, NumberStyles.Float, Inv, out x) ? x : 0;
        }

        /// <summary>Access's Format for the number and date patterns the program uses.</summary>
        internal static string Format(object v, string fmt)
        {
            if (IsNull(v)) return null;
            // Named formats that Access accepts, such as Short Date or Currency, get no special
            // handling in this stub. Their letters go through the pattern tests below as if they
            // were a custom pattern.
            if (string.IsNullOrEmpty(fmt)) return Text(v);
            bool datePattern = Regex.IsMatch(fmt, "[dDmMyYhHnNsS]") && !Regex.IsMatch(fmt, "[0#]");
            DateTime d;
            if (datePattern && TryDate(v, out d)) return FormatDate(d, fmt);
            double x;
            if (!datePattern && TryNumber(v, out x)) return x.ToString(fmt, Inv);
            return Text(v);
        }

        static string FormatDate(DateTime d, string fmt)
        {
            var sb = new System.Text.StringBuilder();
            string lastPart = "";
            for (int i = 0; i < fmt.Length;)
            {
                char c = char.ToLowerInvariant(fmt[i]);
                int n = 1;
                while (i + n < fmt.Length && char.ToLowerInvariant(fmt[i + n]) == c) n++;
                string part;
                switch (c)
                {
                    case 'd': part = n == 1 ? d.Day.ToString(Inv) : n == 2 ? d.ToString("dd", Inv) : n == 3 ? d.ToString("ddd", Inv) : d.ToString("dddd", Inv); break;
                    case 'm':
                        bool minute = n <= 2 && (lastPart == "h" || NextPartIs(fmt, i + n, 's'));
                        if (minute) part = n == 1 ? d.Minute.ToString(Inv) : d.ToString("mm", Inv);
                        else part = n == 1 ? d.Month.ToString(Inv) : n == 2 ? d.ToString("MM", Inv) : n == 3 ? d.ToString("MMM", Inv) : d.ToString("MMMM", Inv);
                        break;
                    case 'y': part = n <= 2 ? d.ToString("yy", Inv) : d.ToString("yyyy", Inv); break;
                    case 'h': part = n == 1 ? d.Hour.ToString(Inv) : d.ToString("HH", Inv); break;
                    case 'n': part = n == 1 ? d.Minute.ToString(Inv) : d.ToString("mm", Inv); break;
                    case 's': part = n == 1 ? d.Second.ToString(Inv) : d.ToString("ss", Inv); break;
                    // Access reads q as the quarter, w and ww as weekday and week, and AM/PM as a
                    // marker that turns h into 12-hour time. This stub copies q and w as text,
                    // reads the M of AM/PM as a month or minute, and keeps h at 24 hours.
                    default: part = fmt.Substring(i, n); c = '\0'; break;
                }
                if (c != '\0') lastPart = c.ToString();
                sb.Append(part);
                i += n;
            }
            return sb.ToString();
        }

        static bool NextPartIs(string fmt, int from, char c)
        {
            for (int i = from; i < fmt.Length; i++)
            {
                char x = char.ToLowerInvariant(fmt[i]);
                if (char.IsLetter(x)) return x == c;
            }
            return false;
        }

        /// <summary>Access's IsNumeric: text or a number that reads as a number.</summary>
        internal static bool IsNumeric(object v)
        {
            if (IsNull(v)) return false;
            if (!(v is string)) return !(v is byte[]);
            double x;
            return double.TryParse(((string)v).Trim(), NumberStyles.Float | NumberStyles.AllowThousands | NumberStyles.AllowCurrencySymbol, Inv, out x);
        }

        /// <summary>A value read from SQLite as the .NET type a column reports.</summary>
        internal static object As(object raw, Type t)
        {
            if (IsNull(raw)) return DBNull.Value;
            if (t == typeof(object) || t == raw.GetType()) return raw;
            try
            {
                if (t == typeof(DateTime)) { DateTime d; return TryDate(raw, out d) ? (object)d : DBNull.Value; }
                if (t == typeof(string)) return Text(raw);
                if (t == typeof(bool)) return Number(raw) != 0;
                if (t == typeof(decimal)) return Convert.ToDecimal(Number(raw));
                if (t == typeof(double)) return Number(raw);
                if (t == typeof(int) || t == typeof(short) || t == typeof(byte) || t == typeof(long) || t == typeof(float))
                    return Convert.ChangeType(raw is string ? (object)Number(raw) : raw, t, Inv);
                return Convert.ChangeType(raw, t, Inv);
            }
            catch (Exception) { return DBNull.Value; }
        }

        /// <summary>A .NET value as SQLite stores it.</summary>
        internal static object ToStorage(object v)
        {
            if (v == null) return DBNull.Value;
            if (v is DateTime) return ToIso((DateTime)v);
            if (v is decimal) return (double)(decimal)v;
            if (v is bool) return (bool)v ? -1L : 0L;
            if (v is float) return (double)(float)v;
            if (v is Guid) return v.ToString();
            return v;
        }
    }
}
