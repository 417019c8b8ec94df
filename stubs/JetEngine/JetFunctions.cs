// Stands in for the Access database engine (Jet/ACE OLE DB): the Access functions the program's SQL
// calls, as SQLite functions. The translator renames a call NAME(...) to JET_NAME(...).
using System;
using System.Globalization;
using Mono.Data.Sqlite;

namespace JetEngine
{
    internal static class JetFunctions
    {
        /// <summary>The Access functions the translator renames to JET_ calls.</summary>
        internal static readonly string[] Names =
        {
            "FORMAT", "CSTR", "CDBL", "CINT", "CCUR", "CDATE", "VAL", "MID", "LEFT", "RIGHT", "LEN",
            "ISNUMERIC", "ISDATE", "ISNULL", "NZ", "DATEADD", "DATEDIFF", "DATESERIAL", "DAY", "MONTH",
            "YEAR", "NOW", "DATE", "ROUND", "INT", "DCOUNT", "UCASE", "LCASE"
        };

        static bool registered;

        internal static void Register()
        {
            lock (Names)
            {
                if (registered) return;
                foreach (Type t in typeof(JetFunctions).GetNestedTypes(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
                    if (t.IsDefined(typeof(SqliteFunctionAttribute), false)) SqliteFunction.RegisterFunction(t);
                registered = true;
            }
        }

        static readonly object Null = DBNull.Value;
        static bool N(object v) { return JetValue.IsNull(v); }
        static string S(object v) { return JetValue.Text(v); }
        static int I(object v) { return (int)Math.Round(JetValue.Number(v), MidpointRounding.ToEven); }
        static InvalidCastException Mismatch() { return new InvalidCastException("Data type mismatch in criteria expression."); }

        [SqliteFunction(Name = "JET_STR", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class FStr : SqliteFunction { public override object Invoke(object[] a) { return N(a[0]) ? "" : S(a[0]); } }

        /// <summary>A value assigned to a Date/Time column, in the stored form (see the date triggers).</summary>
        [SqliteFunction(Name = "JET_DATENORM", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class FDateNorm : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (N(a[0]) || (a[0] is string && ((string)a[0]).Trim().Length == 0)) return Null;
                return JetValue.ToIso(JetValue.Date(a[0]));
            }
        }

        [SqliteFunction(Name = "JET_FORMAT", Arguments = 2, FuncType = FunctionType.Scalar)]
        sealed class FFormat : SqliteFunction { public override object Invoke(object[] a) { return (object)JetValue.Format(a[0], S(a[1])) ?? Null; } }

        [SqliteFunction(Name = "JET_CSTR", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class FCStr : SqliteFunction { public override object Invoke(object[] a) { return N(a[0]) ? Null : S(a[0]); } }

        [SqliteFunction(Name = "JET_CDBL", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class FCDbl : SqliteFunction { public override object Invoke(object[] a) { return N(a[0]) ? Null : (object)JetValue.Number(a[0]); } }

        /// <summary>
        /// CCur here gives a double rounded to four places rather than a Currency value, so a
        /// column computed with CCur is typed double by the reader, not decimal as in Access.
        /// </summary>
        [SqliteFunction(Name = "JET_CCUR", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class FCCur : SqliteFunction { public override object Invoke(object[] a) { return N(a[0]) ? Null : (object)(double)Math.Round((decimal)JetValue.Number(a[0]), 4, MidpointRounding.ToEven); } }

        [SqliteFunction(Name = "JET_CINT", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class FCInt : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (N(a[0])) return Null;
                int x = I(a[0]);
                if (x < short.MinValue || x > short.MaxValue) throw new OverflowException("Overflow");
                return (long)x;
            }
        }

        [SqliteFunction(Name = "JET_CDATE", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class FCDate : SqliteFunction { public override object Invoke(object[] a) { return N(a[0]) ? Null : JetValue.ToIso(JetValue.Date(a[0])); } }

        [SqliteFunction(Name = "JET_UCASE", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class FUCase : SqliteFunction { public override object Invoke(object[] a) { return N(a[0]) ? Null : S(a[0]).ToUpperInvariant(); } }

        [SqliteFunction(Name = "JET_LCASE", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class FLCase : SqliteFunction { public override object Invoke(object[] a) { return N(a[0]) ? Null : S(a[0]).ToLowerInvariant(); } }

        [SqliteFunction(Name = "JET_VAL", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class FVal : SqliteFunction { public override object Invoke(object[] a) { return N(a[0]) ? Null : (object)JetValue.Val(S(a[0])); } }

        [SqliteFunction(Name = "JET_MID", Arguments = -1, FuncType = FunctionType.Scalar)]
        sealed class FMid : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (N(a[0])) return Null;
                string s = S(a[0]);
                int start = I(a[1]) - 1;
                if (start < 0) throw new ArgumentException("Invalid procedure call or argument");
                if (start >= s.Length) return "";
                int len = a.Length > 2 && !N(a[2]) ? I(a[2]) : s.Length;
                return s.Substring(start, Math.Min(len, s.Length - start));
            }
        }

        [SqliteFunction(Name = "JET_LEFT", Arguments = 2, FuncType = FunctionType.Scalar)]
        sealed class FLeft : SqliteFunction { public override object Invoke(object[] a) { if (N(a[0])) return Null; string s = S(a[0]); return s.Substring(0, Math.Min(I(a[1]), s.Length)); } }

        [SqliteFunction(Name = "JET_RIGHT", Arguments = 2, FuncType = FunctionType.Scalar)]
        sealed class FRight : SqliteFunction { public override object Invoke(object[] a) { if (N(a[0])) return Null; string s = S(a[0]); int n = Math.Min(I(a[1]), s.Length); return s.Substring(s.Length - n); } }

        [SqliteFunction(Name = "JET_LEN", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class FLen : SqliteFunction { public override object Invoke(object[] a) { return N(a[0]) ? Null : (object)(long)S(a[0]).Length; } }

        [SqliteFunction(Name = "JET_ISNUMERIC", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class FIsNumeric : SqliteFunction { public override object Invoke(object[] a) { return JetValue.IsNumeric(a[0]) ? -1L : 0L; } }

        [SqliteFunction(Name = "JET_ISDATE", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class FIsDate : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                DateTime d;
                return a[0] is string && JetValue.TryParseDate((string)a[0], false, out d) ? -1L : 0L;
            }
        }

        [SqliteFunction(Name = "JET_ISNULL", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class FIsNull : SqliteFunction { public override object Invoke(object[] a) { return N(a[0]) ? -1L : 0L; } }

        [SqliteFunction(Name = "JET_NZ", Arguments = -1, FuncType = FunctionType.Scalar)]
        sealed class FNz : SqliteFunction { public override object Invoke(object[] a) { return !N(a[0]) ? a[0] : a.Length > 1 ? a[1] : ""; } }

        [SqliteFunction(Name = "JET_DATEADD", Arguments = 3, FuncType = FunctionType.Scalar)]
        sealed class FDateAdd : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (N(a[1]) || N(a[2])) return Null;
                DateTime d = JetValue.Date(a[2]);
                double n = JetValue.Number(a[1]);
                int k = (int)Math.Truncate(n);
                switch (S(a[0]).ToLowerInvariant())
                {
                    case "yyyy": d = d.AddYears(k); break;
                    case "q": d = d.AddMonths(3 * k); break;
                    case "m": d = d.AddMonths(k); break;
                    case "d": case "y": case "w": d = d.AddDays(k); break;
                    case "ww": d = d.AddDays(7 * k); break;
                    case "h": d = d.AddHours(k); break;
                    case "n": d = d.AddMinutes(k); break;
                    case "s": d = d.AddSeconds(k); break;
                    default: throw new ArgumentException("Invalid procedure call or argument");
                }
                return JetValue.ToIso(d);
            }
        }

        [SqliteFunction(Name = "JET_DATEDIFF", Arguments = -1, FuncType = FunctionType.Scalar)]
        sealed class FDateDiff : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (N(a[1]) || N(a[2])) return Null;
                DateTime x = JetValue.Date(a[1]), y = JetValue.Date(a[2]);
                // Only the interval and the two dates are used: a firstdayofweek or
                // firstweekofyear argument is ignored, so "ww" always counts Sunday-based weeks,
                // while Access moves the week start by that argument.
                switch (S(a[0]).ToLowerInvariant())
                {
                    case "yyyy": return (long)(y.Year - x.Year);
                    case "q": return (long)((y.Year - x.Year) * 4 + (y.Month - 1) / 3 - (x.Month - 1) / 3);
                    case "m": return (long)((y.Year - x.Year) * 12 + y.Month - x.Month);
                    case "d": case "y": return (long)(y.Date - x.Date).TotalDays;
                    case "w": return (long)((y.Date - x.Date).TotalDays / 7);
                    case "ww": return (long)Math.Floor((y.Date.AddDays(-(int)y.DayOfWeek) - x.Date.AddDays(-(int)x.DayOfWeek)).TotalDays / 7);
                    case "h": return (long)(Trunc(y, TimeSpan.TicksPerHour) - Trunc(x, TimeSpan.TicksPerHour));
                    case "n": return (long)(Trunc(y, TimeSpan.TicksPerMinute) - Trunc(x, TimeSpan.TicksPerMinute));
                    case "s": return (long)(Trunc(y, TimeSpan.TicksPerSecond) - Trunc(x, TimeSpan.TicksPerSecond));
                    default: throw new ArgumentException("Invalid procedure call or argument");
                }
            }
            static long Trunc(DateTime d, long unit) { return d.Ticks / unit; }
        }

        [SqliteFunction(Name = "JET_DATESERIAL", Arguments = 3, FuncType = FunctionType.Scalar)]
        sealed class FDateSerial : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (N(a[0]) || N(a[1]) || N(a[2])) return Null;
                int y = I(a[0]);
                // Years 0 to 29 become 2000 to 2029 and 30 to 99 become 1930 to 1999 in a fixed
                // window, whereas Access takes the two-digit-year cutoff from the machine's date
                // settings, of which this window is only the default.
                if (y < 100) y += y < 30 ? 2000 : 1900;
                return JetValue.ToIso(new DateTime(y, 1, 1).AddMonths(I(a[1]) - 1).AddDays(I(a[2]) - 1));
            }
        }

        [SqliteFunction(Name = "JET_DAY", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class FDay : SqliteFunction { public override object Invoke(object[] a) { return N(a[0]) ? Null : (object)(long)JetValue.Date(a[0]).Day; } }

        [SqliteFunction(Name = "JET_MONTH", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class FMonth : SqliteFunction { public override object Invoke(object[] a) { return N(a[0]) ? Null : (object)(long)JetValue.Date(a[0]).Month; } }

        [SqliteFunction(Name = "JET_YEAR", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class FYear : SqliteFunction { public override object Invoke(object[] a) { return N(a[0]) ? Null : (object)(long)JetValue.Date(a[0]).Year; } }

        [SqliteFunction(Name = "JET_NOW", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class FNow : SqliteFunction { public override object Invoke(object[] a) { return JetValue.ToIso(DateTime.Now); } }

        [SqliteFunction(Name = "JET_DATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class FDate : SqliteFunction { public override object Invoke(object[] a) { return JetValue.ToIso(DateTime.Today); } }

        /// <summary>Access rounds halves to even (Round(2.5) = 2).</summary>
        [SqliteFunction(Name = "JET_ROUND", Arguments = -1, FuncType = FunctionType.Scalar)]
        sealed class FRound : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (N(a[0])) return Null;
                int digits = a.Length > 1 && !N(a[1]) ? I(a[1]) : 0;
                double x = JetValue.Number(a[0]);
                if (Math.Abs(x) < 7.9e27) return (double)Math.Round((decimal)x, digits, MidpointRounding.ToEven);
                return Math.Round(x, digits, MidpointRounding.ToEven);
            }
        }

        [SqliteFunction(Name = "JET_INT", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class FInt : SqliteFunction { public override object Invoke(object[] a) { return N(a[0]) ? Null : (object)Math.Floor(JetValue.Number(a[0])); } }

        /// <summary>DCount(expr, domain, criteria): counts the non-null expr of the domain's rows
        /// that meet the criteria, on the connection running the statement.</summary>
        [SqliteFunction(Name = "JET_DCOUNT", Arguments = -1, FuncType = FunctionType.Scalar)]
        sealed class FDCount : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                JetConnection conn = JetConnection.Running;
                if (conn == null) throw new InvalidOperationException("DCount needs an open connection.");
                string sql = "SELECT COUNT(" + S(a[0]) + ") FROM " + S(a[1]);
                if (a.Length > 2 && !N(a[2]) && S(a[2]).Trim().Length > 0) sql += " WHERE " + S(a[2]);
                return Convert.ToInt64(conn.RunScalar(JetSql.Translate(sql).Sql));
            }
        }
    }
}
