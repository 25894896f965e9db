// Stand-in for the Access database engine (ACE/Jet OLEDB): the tables live in an SQLite file through
// System.Data.SQLite. JetSql turns the Jet SQL forms that the project's own statements use into SQLite's
// and binds the Jet functions they call (IIf, Switch, IsNull, CDate, CInt, Format, DateAdd).
using System;
using System.Data.SQLite;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace AccessEngine
{
    public static class JetSql
    {
        public const string DateFormat = "yyyy/MM/dd HH:mm:ss";
        static readonly Regex DateLit = new Regex(@"^(\d{4})/(\d{1,2})/(\d{1,2})(?:\s+(\d{1,2}):(\d{1,2})(?::(\d{1,2}))?)?$");

        /// <summary>"Data Source=" of an OLEDB connection string, with the Windows separators of this machine.</summary>
        public static string DataSource(string connectionString)
        {
            var m = Regex.Match(connectionString ?? "", @"Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
            string path = m.Success ? m.Groups[1].Value.Trim() : "";
            return System.IO.Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
        }

        public static SQLiteConnection Open(string path)
        {
            var con = new SQLiteConnection("Data Source=" + path + ";DateTimeFormat=CurrentCulture;FailIfMissing=True;");
            con.Open();
            // Jet は "..." を文字列として読む（DateAdd("d", ...) など）
            con.SetConfigurationOption(SQLiteConfigDbOpsEnum.SQLITE_DBCONFIG_DQS_DML, true);
            Bind(con);
            return con;
        }

        /// <summary>Date text as Jet keeps it; a bare date gets 00:00:00.</summary>
        public static string Date(DateTime d) { return d.ToString(DateFormat, CultureInfo.InvariantCulture); }

        static string NormDate(Match m)
        {
            int G(int i) => m.Groups[i].Success ? int.Parse(m.Groups[i].Value) : 0;
            return Date(new DateTime(G(1), G(2), G(3), G(4), G(5), G(6)));
        }

        public static string Translate(string sql)
        {
            // 文字列リテラルを退避（日付の形のものは Jet の日付形式にそろえる）
            var lits = new System.Collections.Generic.List<string>();
            var sb = new StringBuilder();
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'' || c == '#')
                {
                    int j = i + 1;
                    var lit = new StringBuilder();
                    while (j < sql.Length)
                    {
                        if (sql[j] == c) { if (c == '\'' && j + 1 < sql.Length && sql[j + 1] == '\'') { lit.Append("''"); j += 2; continue; } break; }
                        lit.Append(sql[j++]);
                    }
                    string text = lit.ToString();
                    var dm = DateLit.Match(text.Trim());
                    if (c == '#' && !dm.Success) { sb.Append(c); continue; }
                    lits.Add("'" + (dm.Success ? NormDate(dm) : text) + "'");
                    sb.Append('\u0001').Append(lits.Count - 1).Append('\u0002');
                    i = j;
                    continue;
                }
                sb.Append(c);
            }
            string s = sb.ToString();
            s = Regex.Replace(s, @"\b(True|Yes)\b", "-1", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"\b(False|No)\b", "0", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"\bDELETE\s+\*\s+FROM\b", "DELETE FROM", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"\bCounter\s*(\(\s*\d+\s*,\s*\d+\s*\))?\s*(CONSTRAINT\s+\w+\s+)?PRIMARY\s+KEY", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"\bCounter\s*(\(\s*\d+\s*,\s*\d+\s*\))?", "INTEGER", RegexOptions.IgnoreCase);
            s = s.Replace("&", "||");
            s = Regex.Replace(s, @"\+(\s*\u0001)", "||$1");
            s = Regex.Replace(s, @"(\u0002\s*)\+", "$1||");
            // Jet の関数は JET_ 付きの名前で結び付ける（ISNULL などは SQLite のキーワード）
            s = Regex.Replace(s, @"\b(IIf|Switch|IsNull|CDate|CInt|Format|DateAdd)\s*\(", "JET_$1(", RegexOptions.IgnoreCase);
            s = Top(s);
            return Regex.Replace(s, "\u0001(\\d+)\u0002", m => lits[int.Parse(m.Groups[1].Value)]);
        }

        // SELECT [DISTINCT] TOP n ... → SELECT [DISTINCT] ... LIMIT n（その括弧の終わりに付ける）
        static string Top(string s)
        {
            // TOP n becomes LIMIT n here, which stops at exactly n rows; Jet's TOP also returns
            // the rows that tie with the last one on the ORDER BY.
            var re = new Regex(@"\bSELECT(\s+DISTINCT)?\s+TOP\s+(\d+)\s", RegexOptions.IgnoreCase);
            Match m;
            while ((m = re.Match(s)).Success)
            {
                int depth = 0, end = s.Length;
                for (int k = m.Index + m.Length; k < s.Length; k++)
                {
                    if (s[k] == '(') depth++;
                    else if (s[k] == ')') { if (depth == 0) { end = k; break; } depth--; }
                }
                string head = s.Substring(0, m.Index) + "SELECT" + m.Groups[1].Value + " ";
                string body = s.Substring(m.Index + m.Length, end - m.Index - m.Length);
                string tail = s.Substring(end);
                var semi = Regex.Match(body, @"\s*;\s*$");
                if (end == s.Length && semi.Success) { tail = body.Substring(semi.Index) + tail; body = body.Substring(0, semi.Index); }
                s = head + body + " LIMIT " + m.Groups[2].Value + tail;
            }
            return s;
        }

        static bool Truth(object o)
        {
            if (o == null || o is DBNull) return false;
            if (o is string str) { double d; return double.TryParse(str, out d) ? d != 0 : str.Length > 0; }
            return Convert.ToDouble(o) != 0;
        }

        static object ToDate(object o)
        {
            if (o == null || o is DBNull) return null;
            if (o is DateTime dt) return dt;
            if (o is string str) return DateTime.Parse(str, CultureInfo.InvariantCulture);
            return DateTime.FromOADate(Convert.ToDouble(o));
        }

        /// <summary>VB の書式 (yyyy/mm/dd, hhmmss, nn ...) を .NET の書式に置き換える。</summary>
        static string VbFormat(object value, string fmt)
        {
            // Here Format reads every value as a date, so a number is formatted as an OLE date,
            // whereas Jet's Format applies number patterns to numbers.
            var d = (DateTime)ToDate(value);
            var net = Regex.Replace(fmt, "yyyy|yy|mm|m|dd|d|hh|h|nn|n|ss|s", t =>
            {
                switch (t.Value)
                {
                    case "mm": return t.Index > 0 && fmt.Substring(0, t.Index).TrimEnd(':').EndsWith("h") ? "mm" : "MM";
                    case "m": return "%M";
                    case "hh": return "HH";
                    case "h": return "%H";
                    case "nn": return "mm";
                    case "n": return "%m";
                    default: return t.Value;
                }
            });
            return d.ToString(net, CultureInfo.InvariantCulture);
        }

        static DateTime DateAdd(string interval, double n, DateTime d)
        {
            // Only "n" (minutes) is handled separately here, and every other interval, including
            // "h", "m" and "yyyy", adds n days; Jet's DateAdd honours each interval.
            switch (interval.ToLowerInvariant())
            {
                case "n": return d.AddMinutes(n);
                default: return d.AddDays(n);
            }
        }

        static void Scalar(SQLiteConnection con, string name, Func<object[], object> f)
        {
            con.BindFunction(new SQLiteFunctionAttribute("JET_" + name, -1, FunctionType.Scalar),
                new SQLiteInvokeDelegate((p, a) => { var r = f(a); return r is DateTime dt ? Date(dt) : r; }), null);
        }

        public static void Bind(SQLiteConnection con)
        {
            Scalar(con, "IIF", a => Truth(a[0]) ? a[1] : (a.Length > 2 ? a[2] : null));
            Scalar(con, "SWITCH", a => { for (int i = 0; i + 1 < a.Length; i += 2) if (Truth(a[i])) return a[i + 1]; return null; });
            Scalar(con, "ISNULL", a => a[0] == null || a[0] is DBNull ? -1 : 0);
            Scalar(con, "CDATE", a => ToDate(a[0]));
            Scalar(con, "CINT", a => a[0] == null || a[0] is DBNull ? null : (object)Convert.ToInt32(Convert.ToDouble(a[0], CultureInfo.InvariantCulture)));
            Scalar(con, "FORMAT", a => a[0] == null || a[0] is DBNull ? null : VbFormat(a[0], Convert.ToString(a[1])));
            Scalar(con, "DATEADD", a => a[2] == null || a[2] is DBNull ? null : (object)DateAdd(Convert.ToString(a[0]), Convert.ToDouble(a[1], CultureInfo.InvariantCulture), (DateTime)ToDate(a[2])));
        }
    }
}
