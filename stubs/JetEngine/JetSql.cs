// Stands in for the Access database engine (Jet/ACE OLE DB): turns the Access SQL the program sends
// into SQLite SQL (TOP, #dates#, "strings", &, + on text, Access functions, Access column types,
// UPDATE ... INNER JOIN ... SET, SELECT ... INTO, ORDER BY a select-list column's name and the
// [Text;DATABASE=...] source).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace JetEngine
{
    internal enum TK { Space, Word, Ident, Str, Num, Op, Comma, Dot, Semi, Group, Raw }

    internal sealed class Tok
    {
        internal TK K;
        internal string T;
        internal List<Tok> Kids;
        internal Tok(TK k, string t) { K = k; T = t; }
        internal string Up { get { return T.ToUpperInvariant(); } }
        internal bool Is(string word) { return (K == TK.Word) && string.Equals(T, word, StringComparison.OrdinalIgnoreCase); }
    }

    internal static class JetSql
    {
        /// <summary>A translated statement. IntoTable is set for SELECT ... INTO, TextSources holds
        /// the [Text;DATABASE=dir].[file] sources (dir, file, name of the table standing for it),
        /// DdlTable the table whose columns a CREATE/ALTER TABLE changed.</summary>
        internal sealed class Result
        {
            internal string Sql;
            internal string IntoTable;
            internal string DdlTable;
            internal List<string[]> TextSources = new List<string[]>();
        }

        static int textSourceNo;

        static readonly HashSet<string> Boundaries = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "AS", "ON", "JOIN", "INNER", "LEFT", "RIGHT", "OUTER",
            "FULL", "CROSS", "GROUP", "ORDER", "BY", "HAVING", "UNION", "ALL", "DISTINCT", "DISTINCTROW", "INTO",
            "VALUES", "SET", "UPDATE", "DELETE", "INSERT", "CASE", "WHEN", "THEN", "ELSE", "END", "IN", "IS",
            "LIKE", "BETWEEN", "ASC", "DESC", "EXISTS", "LIMIT", "TOP"
        };
        static readonly HashSet<string> Comparisons = new HashSet<string> { "=", "<>", "<", ">", "<=", ">=", "!=" };
        static readonly HashSet<string> Functions = new HashSet<string>(JetFunctions.Names, StringComparer.OrdinalIgnoreCase);
        static readonly HashSet<string> DateCalls = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "JET_DATESERIAL", "JET_DATEADD", "JET_CDATE", "JET_NOW", "JET_DATE" };

        internal static Result Translate(string sql)
        {
            var res = new Result();
            List<Tok> toks = Nest(Tokenize(sql));
            while (toks.Count > 0 && (toks[toks.Count - 1].K == TK.Semi || toks[toks.Count - 1].K == TK.Space)) toks.RemoveAt(toks.Count - 1);
            List<int> sig = Significant(toks);
            if (sig.Count == 0) { res.Sql = ""; return res; }
            Tok first = toks[sig[0]];
            if ((first.Is("CREATE") || first.Is("ALTER")) && sig.Count > 2 && toks[sig[1]].Is("TABLE"))
            {
                res.DdlTable = Unquote(toks[sig[2]].T);
                Ddl(toks, first.Is("CREATE"));
                res.Sql = Render(toks);
                return res;
            }
            TextSources(toks, res);
            if (first.Is("SELECT")) OrderByOutputNames(toks);
            Transform(toks);
            if (first.Is("UPDATE")) UpdateJoin(toks);
            if (first.Is("SELECT")) SelectInto(toks, res);
            res.Sql = Render(toks);
            return res;
        }

        // ---------------------------------------------------------------- tokens

        internal static List<Tok> Tokenize(string s)
        {
            var list = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                int j = i + 1;
                if (char.IsWhiteSpace(c))
                {
                    while (j < n && char.IsWhiteSpace(s[j])) j++;
                    list.Add(new Tok(TK.Space, s.Substring(i, j - i)));
                }
                else if (c == '-' && j < n && s[j] == '-')
                {
                    while (j < n && s[j] != '\n') j++;
                    list.Add(new Tok(TK.Space, " "));
                }
                else if (c == '\'' || c == '"')
                {
                    var sb = new StringBuilder();
                    while (j < n && (s[j] != c || (j + 1 < n && s[j + 1] == c)))
                    {
                        if (s[j] == c) j++;
                        sb.Append(s[j]);
                        j++;
                    }
                    j++;
                    list.Add(new Tok(TK.Str, "'" + sb.ToString().Replace("'", "''") + "'"));
                }
                else if (c == '#')
                {
                    while (j < n && s[j] != '#') j++;
                    DateTime d;
                    string inner = s.Substring(i + 1, Math.Min(j, n) - i - 1);
                    if (!JetValue.TryParseDate(inner, true, out d)) throw new FormatException("Syntax error in date in query expression '#" + inner + "#'.");
                    j++;
                    list.Add(new Tok(TK.Str, "'" + JetValue.ToIso(d) + "'"));
                }
                else if (c == '[' || c == '`')
                {
                    char close = c == '[' ? ']' : '`';
                    while (j < n && s[j] != close) j++;
                    list.Add(new Tok(TK.Ident, "[" + s.Substring(i + 1, Math.Min(j, n) - i - 1) + "]"));
                    j++;
                }
                else if (c == '@' && j < n && (char.IsLetter(s[j]) || s[j] == '_') && (i == 0 || s[i - 1] != '@'))
                {
                    // A named parameter (@NAME, not @@NAME) binds by position, as a ? mark does.
                    while (j < n && (char.IsLetterOrDigit(s[j]) || s[j] == '_')) j++;
                    list.Add(new Tok(TK.Op, "?"));
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    while (j < n && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '$')) j++;
                    list.Add(new Tok(TK.Word, s.Substring(i, j - i)));
                }
                else if (char.IsDigit(c) || (c == '.' && j < n && char.IsDigit(s[j])))
                {
                    while (j < n && (char.IsDigit(s[j]) || s[j] == '.')) j++;
                    if (j < n && (s[j] == 'e' || s[j] == 'E') && j + 1 < n && (char.IsDigit(s[j + 1]) || ((s[j + 1] == '+' || s[j + 1] == '-') && j + 2 < n && char.IsDigit(s[j + 2]))))
                    {
                        j += 2;
                        while (j < n && char.IsDigit(s[j])) j++;
                    }
                    list.Add(new Tok(TK.Num, s.Substring(i, j - i)));
                }
                else if (c == '(' || c == ')') list.Add(new Tok(TK.Op, c.ToString()));
                else if (c == ',') list.Add(new Tok(TK.Comma, ","));
                else if (c == '.') list.Add(new Tok(TK.Dot, "."));
                else if (c == ';') list.Add(new Tok(TK.Semi, ";"));
                else
                {
                    string two = j < n ? s.Substring(i, 2) : "";
                    if (two == "<>" || two == "<=" || two == ">=" || two == "!=" || two == "||") j++;
                    list.Add(new Tok(TK.Op, s.Substring(i, j - i)));
                }
                i = j;
            }
            return list;
        }

        /// <summary>Folds each (...) into one Group token holding its inner tokens.</summary>
        static List<Tok> Nest(List<Tok> flat)
        {
            var stack = new Stack<List<Tok>>();
            var cur = new List<Tok>();
            foreach (Tok t in flat)
            {
                if (t.K == TK.Op && t.T == "(") { stack.Push(cur); cur = new List<Tok>(); }
                else if (t.K == TK.Op && t.T == ")" && stack.Count > 0)
                {
                    var g = new Tok(TK.Group, "") { Kids = cur };
                    cur = stack.Pop();
                    cur.Add(g);
                }
                else cur.Add(t);
            }
            // An unclosed ( is closed at the end of the statement, and a stray ) stays behind as
            // an operator. Jet rejects both as syntax errors.
            while (stack.Count > 0) { var g = new Tok(TK.Group, "") { Kids = cur }; cur = stack.Pop(); cur.Add(g); }
            return cur;
        }

        internal static string Render(List<Tok> toks)
        {
            var sb = new StringBuilder();
            foreach (Tok t in toks)
            {
                if (t.K == TK.Group) sb.Append('(').Append(Render(t.Kids)).Append(')');
                else sb.Append(t.T);
            }
            return sb.ToString();
        }

        static List<int> Significant(List<Tok> toks)
        {
            var l = new List<int>();
            for (int i = 0; i < toks.Count; i++) if (toks[i].K != TK.Space) l.Add(i);
            return l;
        }

        static string Unquote(string name)
        {
            return name.StartsWith("[") && name.EndsWith("]") ? name.Substring(1, name.Length - 2) : name;
        }

        // ---------------------------------------------------------------- expressions

        /// <summary>Rewrites one parenthesis level and, first, every level inside it.</summary>
        static void Transform(List<Tok> toks)
        {
            foreach (Tok t in toks) if (t.K == TK.Group) Transform(t.Kids);
            List<int> sig = Significant(toks);
            // Access functions become JET_ functions (LEFT and RIGHT are keywords in SQLite).
            for (int k = 0; k + 1 < sig.Count; k++)
            {
                Tok t = toks[sig[k]], next = toks[sig[k + 1]];
                bool qualified = k > 0 && toks[sig[k - 1]].K == TK.Dot;
                if (t.K == TK.Word && next.K == TK.Group && !qualified && Functions.Contains(t.T)) t.T = "JET_" + t.Up;
                // Access SQL's IIF may leave out the false part (Null); SQLite's iif takes all three.
                if (t.Is("IIF") && next.K == TK.Group && !qualified && next.Kids.Count(x => x.K == TK.Comma) == 1) next.Kids.Add(new Tok(TK.Raw, ", NULL"));
            }
            // SELECT TOP n ... -> SELECT ... LIMIT n
            if (sig.Count > 2 && toks[sig[0]].Is("SELECT") && toks[sig[1]].Is("TOP") && toks[sig[2]].K == TK.Num)
            {
                // LIMIT stops at exactly n rows, while Jet's TOP n also returns rows tied with the
                // last one on the ORDER BY. For TOP n PERCENT, no percentage is taken: the number
                // itself becomes the row count.
                string n = toks[sig[2]].T;
                toks[sig[1]].T = ""; toks[sig[2]].T = "";
                toks.Add(new Tok(TK.Raw, " LIMIT " + n));
            }
            // Access divides in floating point.
            foreach (Tok t in toks) if (t.K == TK.Op && t.T == "/") t.T = "* 1.0 /";
            // Operand chains between comparisons, commas and keywords.
            int start = 0;
            for (int i = 0; i <= toks.Count; i++)
            {
                if (i < toks.Count && !IsBoundary(toks[i])) continue;
                int removed = Chain(toks, start, i);
                i -= removed;
                start = i + 1;
            }
        }

        static bool IsBoundary(Tok t)
        {
            return t.K == TK.Comma || t.K == TK.Semi || (t.K == TK.Op && Comparisons.Contains(t.T)) || (t.K == TK.Word && Boundaries.Contains(t.T));
        }

        static bool EndsOperand(Tok t)
        {
            return t.K == TK.Word || t.K == TK.Ident || t.K == TK.Str || t.K == TK.Num || t.K == TK.Group || t.K == TK.Raw || (t.K == TK.Op && t.T == "?");
        }

        /// <summary>Rewrites the operand chain toks[a..b): a &amp; b -> JET_STR(a) || JET_STR(b); text +
        /// text -> ||; DateSerial(...) - n -> DATEADD('d', -n, ...). Returns how many tokens it removed.</summary>
        static int Chain(List<Tok> toks, int a, int b)
        {
            var ops = new List<int>();       // binary operators at this level
            Tok prev = null;
            bool hasStr = false;
            for (int i = a; i < b; i++)
            {
                Tok t = toks[i];
                if (t.K == TK.Space) continue;
                if (t.K == TK.Op && (t.T == "&" || t.T == "+" || t.T == "-") && prev != null && EndsOperand(prev)) ops.Add(i);
                if (t.K == TK.Str) hasStr = true;
                prev = t;
            }
            if (ops.Count == 0) return 0;
            string joiner = null;
            if (ops.Any(i => toks[i].T == "&")) { ops = ops.Where(i => toks[i].T == "&").ToList(); joiner = "amp"; }
            else if (hasStr && ops.All(i => toks[i].T == "+")) joiner = "plus";
            if (joiner == null)
            {
                // DateSerial(...) - 1: day arithmetic on a date.
                int removed = 0;
                foreach (int op in ops.OrderByDescending(x => x))
                {
                    int g = Prev(toks, op, a), w = g < 0 ? -1 : Prev(toks, g, a), num = Next(toks, op, b);
                    // Only a call named in DateCalls, followed by a plain number, becomes day
                    // arithmetic. Jet also adds and subtracts days on date columns and other date
                    // expressions, which here keep SQLite's own + and -.
                    if (w < 0 || num < 0 || toks[g].K != TK.Group || toks[w].K != TK.Word || !DateCalls.Contains(toks[w].T) || toks[num].K != TK.Num) continue;
                    string call = toks[w].T + "(" + Render(toks[g].Kids) + ")";
                    string sign = toks[op].T == "-" ? "-" : "";
                    var raw = new Tok(TK.Raw, "JET_DATEADD('d', " + sign + toks[num].T + ", " + call + ")");
                    toks.RemoveRange(w, num - w + 1);
                    toks.Insert(w, raw);
                    removed += num - w;
                }
                return removed;
            }
            var parts = new List<string>();
            int from = a;
            foreach (int op in ops.Concat(new[] { b }))
            {
                string part = Render(toks.GetRange(from, op - from)).Trim();
                parts.Add(joiner == "amp" ? "JET_STR(" + part + ")" : "(" + part + ")");
                from = op + 1;
            }
            toks.RemoveRange(a, b - a);
            toks.Insert(a, new Tok(TK.Raw, " (" + string.Join(" || ", parts) + ") "));
            return b - a - 1;
        }

        static int Prev(List<Tok> toks, int i, int a) { for (int k = i - 1; k >= a; k--) if (toks[k].K != TK.Space) return k; return -1; }
        static int Next(List<Tok> toks, int i, int b) { for (int k = i + 1; k < b; k++) if (toks[k].K != TK.Space) return k; return -1; }

        // ---------------------------------------------------------------- statements

        /// <summary>UPDATE t INNER JOIN s ON c SET t.x = s.y [WHERE w] -> UPDATE t SET x = s.y FROM s WHERE (c) AND (w).</summary>
        static void UpdateJoin(List<Tok> toks)
        {
            List<int> sig = Significant(toks);
            int join = sig.FindIndex(i => toks[i].Is("JOIN"));
            int set = sig.FindIndex(i => toks[i].Is("SET"));
            if (join < 0 || set < 0 || join > set) return;
            int on = sig.FindIndex(join, i => toks[i].Is("ON"));
            int where = sig.FindIndex(set, i => toks[i].Is("WHERE"));
            if (on < 0 || on > set) return;
            // LEFT and OUTER joins get the same rewrite as INNER, so only target rows matching the
            // ON condition change. Access also updates the left table's unmatched rows.
            int kind = join - 1;
            while (kind > 1 && (toks[sig[kind]].Is("INNER") || toks[sig[kind]].Is("LEFT") || toks[sig[kind]].Is("OUTER"))) kind--;
            string target = Render(toks.GetRange(sig[1], sig[kind] - sig[1] + 1)).Trim();
            string source = Render(toks.GetRange(sig[join] + 1, sig[on] - sig[join] - 1)).Trim();
            string cond = Render(toks.GetRange(sig[on] + 1, sig[set] - sig[on] - 1)).Trim();
            int setEnd = where < 0 ? toks.Count : sig[where];
            List<Tok> assign = toks.GetRange(sig[set] + 1, setEnd - sig[set] - 1);
            // The columns set are named without their table in SQLite.
            for (int i = 0; i < assign.Count; i++)
            {
                int p = Prev(assign, i, 0);
                bool lhs = p < 0 || assign[p].K == TK.Comma;
                if (lhs && (assign[i].K == TK.Word || assign[i].K == TK.Ident))
                {
                    int d = Next(assign, i, assign.Count);
                    if (d >= 0 && assign[d].K == TK.Dot) { assign.RemoveRange(i, d - i + 1); i--; }
                }
            }
            string w = where < 0 ? "" : " AND (" + Render(toks.GetRange(sig[where] + 1, toks.Count - sig[where] - 1)).Trim() + ")";
            string sql = "UPDATE " + target + " SET " + Render(assign).Trim() + " FROM " + source + " WHERE (" + cond + ")" + w;
            toks.Clear();
            toks.Add(new Tok(TK.Raw, sql));
        }

        /// <summary>ORDER BY NAME sorts by the one column T.NAME of the select list, as Access and SQL
        /// Server take it; SQLite finds NAME ambiguous when another table of the FROM has it too.</summary>
        static void OrderByOutputNames(List<Tok> toks)
        {
            List<int> sig = Significant(toks);
            int from = sig.FindIndex(i => toks[i].Is("FROM"));
            int order = sig.FindIndex(i => toks[i].Is("ORDER"));
            if (from < 0 || order < 0 || sig.Any(i => toks[i].Is("UNION"))) return;
            for (int k = order + 2; k < sig.Count; k++)
            {
                Tok name = toks[sig[k]];
                if (name.K != TK.Word || name.Is("ASC") || name.Is("DESC") || toks[sig[k - 1]].K == TK.Dot || (k + 1 < sig.Count && toks[sig[k + 1]].K == TK.Dot)) continue;
                var columns = new List<string>();
                for (int c = 1; c + 2 < from; c++)
                {
                    Tok before = toks[sig[c - 1]], after = toks[sig[c + 3]];
                    bool whole = (before.K == TK.Comma || before.Is("SELECT") || before.Is("DISTINCT")) && (after.K == TK.Comma || after.Is("FROM"));
                    if (whole && toks[sig[c]].K == TK.Word && toks[sig[c + 1]].K == TK.Dot && string.Equals(toks[sig[c + 2]].T, name.T, StringComparison.OrdinalIgnoreCase))
                        columns.Add(toks[sig[c]].T + "." + toks[sig[c + 2]].T);
                }
                if (columns.Count == 1) name.T = columns[0];
            }
        }

        /// <summary>SELECT ... INTO t FROM ... : the INTO is taken out and the target remembered.</summary>
        static void SelectInto(List<Tok> toks, Result res)
        {
            List<int> sig = Significant(toks);
            int into = sig.FindIndex(i => toks[i].Is("INTO"));
            if (into < 0 || into + 1 >= sig.Count) return;
            res.IntoTable = Unquote(toks[sig[into + 1]].T);
            toks[sig[into]].T = "";
            toks[sig[into + 1]].T = "";
        }

        /// <summary>[Text; DATABASE=dir].[file.txt] is replaced by the name of a temporary table that
        /// the command fills from the file before it runs the statement.</summary>
        static void TextSources(List<Tok> toks, Result res)
        {
            foreach (Tok t in toks) if (t.K == TK.Group) TextSources(t.Kids, res);
            List<int> sig = Significant(toks);
            for (int k = 0; k + 2 < sig.Count; k++)
            {
                Tok src = toks[sig[k]];
                if (src.K != TK.Ident || toks[sig[k + 1]].K != TK.Dot || toks[sig[k + 2]].K != TK.Ident) continue;
                string inner = Unquote(src.T);
                if (!inner.TrimStart().StartsWith("Text;", StringComparison.OrdinalIgnoreCase)) continue;
                string dir = "";
                foreach (string part in inner.Split(';'))
                {
                    int eq = part.IndexOf('=');
                    if (eq > 0 && part.Substring(0, eq).Trim().Equals("DATABASE", StringComparison.OrdinalIgnoreCase)) dir = part.Substring(eq + 1).Trim();
                }
                string name = "jet_text_" + System.Threading.Interlocked.Increment(ref textSourceNo).ToString(CultureInfo.InvariantCulture);
                res.TextSources.Add(new[] { dir, Unquote(toks[sig[k + 2]].T), name });
                src.T = "temp." + name;
                toks[sig[k + 1]].T = "";
                toks[sig[k + 2]].T = "";
            }
        }

        // ---------------------------------------------------------------- DDL

        /// <summary>Access column types in CREATE TABLE (...) and ALTER TABLE ... ADD [COLUMN].</summary>
        static void Ddl(List<Tok> toks, bool create)
        {
            List<int> sig = Significant(toks);
            if (create)
            {
                Tok g = sig.Select(i => toks[i]).FirstOrDefault(t => t.K == TK.Group);
                if (g == null) return;
                var defs = new List<List<Tok>> { new List<Tok>() };
                foreach (Tok t in g.Kids)
                {
                    if (t.K == TK.Comma) defs.Add(new List<Tok>());
                    else defs[defs.Count - 1].Add(t);
                }
                g.Kids = new List<Tok> { new Tok(TK.Raw, string.Join(", ", defs.Select(d => Column(d)))) };
            }
            else
            {
                int add = sig.FindIndex(i => toks[i].Is("ADD"));
                if (add < 0) return;
                int from = sig[add] + 1;
                if (add + 1 < sig.Count && toks[sig[add + 1]].Is("COLUMN")) from = sig[add + 1] + 1;
                string col = Column(toks.GetRange(from, toks.Count - from));
                toks.RemoveRange(from, toks.Count - from);
                toks.Add(new Tok(TK.Raw, " " + col));
            }
        }

        /// <summary>One column definition with its Access type made a SQLite one. Dates, currency and
        /// yes/no get type names of the engine's own (JETDATETIME, JETCURRENCY, JETYESNO) so that the
        /// reader, not the SQLite library, turns the stored values into DateTime, decimal and bool.</summary>
        static string Column(List<Tok> def)
        {
            List<int> sig = Significant(def);
            if (sig.Count < 2) return Render(def).Trim();
            Tok name = def[sig[0]];
            if (name.Is("CONSTRAINT") || name.Is("PRIMARY") || name.Is("UNIQUE") || name.Is("FOREIGN")) return Render(def).Trim();
            string type = def[sig[1]].Up;
            int rest = 2;
            string size = "";
            if (rest < sig.Count && def[sig[rest]].K == TK.Group) { size = "(" + Render(def[sig[rest]].Kids) + ")"; rest++; }
            string sqlite;
            bool counter = false;
            switch (type)
            {
                // Jet starts a COUNTER at its (seed, increment) pair. Here that pair is dropped
                // below, and SQLite's AUTOINCREMENT numbers from 1 in steps of 1.
                case "COUNTER": case "AUTOINCREMENT": case "IDENTITY": counter = true; sqlite = "INTEGER PRIMARY KEY AUTOINCREMENT"; break;
                case "TEXT": case "VARCHAR": case "CHAR": case "NVARCHAR": case "NCHAR": case "STRING": case "CHARACTER":
                case "MEMO": case "LONGTEXT": case "NOTE": case "NTEXT": case "GUID":
                    // The declared size survives only in the type name, and SQLite does not
                    // enforce it. Jet refuses text longer than a TEXT(n) field allows.
                    sqlite = "TEXT" + (type == "TEXT" || type == "VARCHAR" || type == "CHAR" ? size : "") + " COLLATE NOCASE"; break;
                case "LONG": case "INTEGER": case "INT": case "INTEGER4": sqlite = "INTEGER"; break;
                case "SHORT": case "SMALLINT": case "INTEGER2": sqlite = "SMALLINT"; break;
                case "BYTE": case "TINYINT": case "INTEGER1": sqlite = "TINYINT"; break;
                // SINGLE and FLOAT4 are stored as eight-byte doubles here, where Jet keeps a
                // four-byte single.
                case "DOUBLE": case "FLOAT": case "NUMBER": case "FLOAT8": case "REAL": case "SINGLE": case "FLOAT4": sqlite = "DOUBLE"; break;
                // DECIMAL and NUMERIC take the currency type, and their (precision, scale) is
                // dropped. Jet keeps a separate Decimal type with the precision and scale given.
                case "MONEY": case "CURRENCY": case "DECIMAL": case "NUMERIC": sqlite = "JETCURRENCY"; break;
                case "DATETIME": case "DATE": case "TIME": case "TIMESTAMP": case "SMALLDATETIME": sqlite = "JETDATETIME"; break;
                case "YESNO": case "BIT": case "LOGICAL": case "BOOLEAN": sqlite = "JETYESNO"; break;
                case "OLEOBJECT": case "LONGBINARY": case "BINARY": case "IMAGE": case "VARBINARY": sqlite = "BLOB"; break;
                default: sqlite = type + size; break;
            }
            var tail = new StringBuilder();
            for (int k = rest; k < sig.Count; k++)
            {
                Tok t = def[sig[k]];
                // a COUNTER is already the key; (seed, step) and a repeated PRIMARY KEY go.
                if (counter && t.K == TK.Group) continue;
                if (counter && (t.Is("PRIMARY") || t.Is("KEY"))) continue;
                if (counter && t.Is("CONSTRAINT")) { k++; continue; }
                tail.Append(' ').Append(t.K == TK.Group ? "(" + Render(t.Kids) + ")" : t.T);
            }
            return Render(new List<Tok> { name }) + " " + sqlite + tail;
        }
    }
}
