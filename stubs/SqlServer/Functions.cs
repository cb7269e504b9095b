// Stand-in for Microsoft SQL Server: the T-SQL built-in functions, registered as SQLite functions.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public static class Functions
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        static bool IsNull(object v) => v == null || v is DBNull;

        /// <summary>SQL Server's default collation compares without case and ignores trailing spaces.</summary>
        public static int CompareText(string a, string b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase);

        /// <summary>T-SQL LIKE: %, _, [set], [^set], ESCAPE; without case.</summary>
        public static bool Like(string pattern, string text, char? escape)
        {
            var rx = new StringBuilder("^");
            for (int i = 0; i < pattern.Length; i++)
            {
                char ch = pattern[i];
                if (escape.HasValue && ch == escape.Value && i + 1 < pattern.Length) { rx.Append(System.Text.RegularExpressions.Regex.Escape(pattern[++i].ToString())); continue; }
                if (ch == '%') rx.Append(".*");
                else if (ch == '_') rx.Append('.');
                else if (ch == '[')
                {
                    int close = pattern.IndexOf(']', i + 1);
                    if (close < 0) { rx.Append("\\["); continue; }
                    var set = pattern.Substring(i + 1, close - i - 1);
                    bool neg = set.StartsWith("^");
                    if (neg) set = set.Substring(1);
                    rx.Append('[').Append(neg ? "^" : "").Append(set.Replace("\\", "\\\\").Replace("[", "\\[")).Append(']');
                    i = close;
                }
                else rx.Append(System.Text.RegularExpressions.Regex.Escape(ch.ToString()));
            }
            rx.Append('$');
            return System.Text.RegularExpressions.Regex.IsMatch(text, rx.ToString(), System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.CultureInvariant);
        }

        public static void Register(SqliteConnection c, Func<string> dateFormat)
        {
            // Text compares by character code after upper-casing, so the equality rules match SQL
            // Server's default collation (case ignored, accents and trailing spaces handled
            // alike). Ordering differs, though: SQL Server sorts by the collation's dictionary
            // order, so punctuation, digits and accented letters can sort otherwise in this stub.
            c.CreateCollation("TSQL", CompareText);
            c.CreateFunction("like", (object p, object s) => IsNull(p) || IsNull(s) ? (object)null : Like(SqlType.ToText(p), SqlType.ToText(s), null) ? 1L : 0L, true);
            c.CreateFunction("like", (object p, object s, object e) => IsNull(p) || IsNull(s) ? (object)null : Like(SqlType.ToText(p), SqlType.ToText(s), IsNull(e) || SqlType.ToText(e).Length == 0 ? (char?)null : SqlType.ToText(e)[0]) ? 1L : 0L, true);
            DateTime D(object v)
            {
                if (v is long || v is double) return new DateTime(1900, 1, 1).AddDays(SqlType.ToDouble(v));
                var s = SqlType.ToText(v);
                if (SqlType.TryParseDate(s, dateFormat(), out var d)) return d;
                throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
            }
            string F(DateTime d) => d.ToString(SqlType.DateFormat, Inv);

            c.CreateFunction("tsql_getdate", () => F(DateTime.Now), false);
            c.CreateFunction("tsql_dtnorm", (object v, object type) =>
            {
                if (IsNull(v)) return null;
                var d = D(v);
                if (SqlType.ToText(type) == "date") d = d.Date;
                return F(d);
            }, true);
            c.CreateFunction("tsql_guidnorm", (object v) =>
            {
                if (IsNull(v)) return (object)null;
                if (v is byte[] b && b.Length == 16) return new Guid(b).ToString().ToUpperInvariant();
                if (Guid.TryParse(SqlType.ToText(v).Trim(), out var g)) return g.ToString().ToUpperInvariant();
                throw new SqlError(8169, "Conversion failed when converting from a character string to uniqueidentifier.");
            }, true);
            c.CreateFunction("tsql_timenorm", (object v) =>
            {
                if (IsNull(v)) return (object)null;
                var s = SqlType.ToText(v).Trim();
                if (s.Length <= 16 && TimeSpan.TryParse(s, Inv, out var ts) && ts < TimeSpan.FromDays(1)) return SqlType.FormatTime(ts);
                return SqlType.FormatTime(D(v).TimeOfDay);
            }, true);
            c.CreateFunction("tsql_bitnorm", (object v) =>
            {
                if (IsNull(v)) return (object)null;
                if (v is string s)
                {
                    s = s.Trim();
                    if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return (object)1L;
                    if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return (object)0L;
                    if (double.TryParse(s, NumberStyles.Float, Inv, out var n)) return (object)(n != 0 ? 1L : 0L);
                    throw new SqlError(245, "Conversion failed when converting the varchar value '" + s + "' to data type bit.");
                }
                return (object)(SqlType.ToDouble(v) != 0 ? 1L : 0L);
            }, true);
            c.CreateFunction("tsql_getutcdate", () => F(DateTime.UtcNow), false);
            c.CreateFunction("tsql_newid", () => Guid.NewGuid().ToString().ToUpperInvariant(), false);
            c.CreateFunction("tsql_len", (object v) => IsNull(v) ? (object)null : (long)SqlType.ToText(v).TrimEnd(' ').Length, true);
            // This stub counts every string as two bytes a character, even a varchar value, where
            // SQL Server counts one byte a character. It also gives 8 for every number, where SQL
            // Server gives the size of the column type, for example 4 for an int.
            c.CreateFunction("tsql_datalength", (object v) => IsNull(v) ? (object)null : v is byte[] b ? b.Length : v is string s ? s.Length * 2L : 8L, true);
            c.CreateFunction("tsql_charindex", (object[] a) =>
            {
                if (a.Length < 2 || IsNull(a[0]) || IsNull(a[1])) return (object)null;
                var needle = SqlType.ToText(a[0]); var hay = SqlType.ToText(a[1]);
                int start = a.Length > 2 && !IsNull(a[2]) ? Math.Max(1, (int)SqlType.ToLong(a[2])) : 1;
                if (start > hay.Length) return 0L;
                return (long)(hay.IndexOf(needle, start - 1, StringComparison.OrdinalIgnoreCase) + 1);
            }, true);
            c.CreateFunction("tsql_patindex", (object p, object s) =>
            {
                if (IsNull(p) || IsNull(s)) return (object)null;
                var str = SqlType.ToText(s);
                // This stub strips every % from both ends and then searches anywhere in the text.
                // SQL Server instead anchors a pattern that lacks a leading or trailing % at that
                // end, so PATINDEX('abc', 'xabc') is 0 there but 2 here. A % inside the pattern
                // escapes to a literal percent sign here, not a wildcard. A [set] only loses its
                // opening bracket's escape, so the closing bracket stays escaped.
                var pat = SqlType.ToText(p).Trim('%');
                var m = System.Text.RegularExpressions.Regex.Match(str, System.Text.RegularExpressions.Regex.Escape(pat).Replace("_", ".").Replace("\\[", "["), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                return m.Success ? (long)(m.Index + 1) : 0L;
            }, true);
            c.CreateFunction("tsql_left", (object s, object n) => IsNull(s) || IsNull(n) ? null : Left(SqlType.ToText(s), (int)SqlType.ToLong(n)), true);
            c.CreateFunction("tsql_right", (object s, object n) =>
            {
                if (IsNull(s) || IsNull(n)) return null;
                var str = SqlType.ToText(s); int k = Math.Max(0, (int)SqlType.ToLong(n));
                return k >= str.Length ? str : str.Substring(str.Length - k);
            }, true);
            c.CreateFunction("tsql_round", (object[] a) =>
            {
                if (IsNull(a[0])) return (object)null;
                int n = a.Length > 1 && !IsNull(a[1]) ? (int)SqlType.ToLong(a[1]) : 0;
                bool trunc = a.Length > 2 && !IsNull(a[2]) && SqlType.ToLong(a[2]) != 0;
                if (a[0] is long l && n >= 0) return l;
                double d = SqlType.ToDouble(a[0]);
                double f = Math.Pow(10, n);
                return trunc ? Math.Truncate(d * f) / f : (n >= 0 ? Math.Round(d, Math.Min(n, 15), MidpointRounding.AwayFromZero) : Math.Round(d * f, MidpointRounding.AwayFromZero) / f);
            }, true);
            c.CreateFunction("tsql_concat", (object[] a) => string.Concat(a.Select(x => IsNull(x) ? "" : SqlType.ToText(x))), true);
            c.CreateFunction("tsql_concat_ws", (object[] a) => string.Join(SqlType.ToText(a[0]) ?? "", a.Skip(1).Where(x => !IsNull(x)).Select(SqlType.ToText)), true);
            c.CreateFunction("tsql_quotename", (object[] a) =>
            {
                if (IsNull(a[0])) return null;
                var q = a.Length > 1 && !IsNull(a[1]) ? SqlType.ToText(a[1]) : "[";
                var s = SqlType.ToText(a[0]);
                if (q == "[" || q == "]") return "[" + s.Replace("]", "]]") + "]";
                if (q == "\"") return "\"" + s.Replace("\"", "\"\"") + "\"";
                if (q == "'") return "'" + s.Replace("'", "''") + "'";
                // This stub treats any quote character other than a bracket, double quote or
                // apostrophe as a bracket. SQL Server's QUOTENAME returns NULL for such a
                // character.
                return "[" + s.Replace("]", "]]") + "]";
            }, true);
            c.CreateFunction("tsql_replicate", (object s, object n) => IsNull(s) || IsNull(n) ? null : string.Concat(Enumerable.Repeat(SqlType.ToText(s), Math.Max(0, (int)SqlType.ToLong(n)))), true);
            c.CreateFunction("tsql_reverse", (object s) => IsNull(s) ? null : new string(SqlType.ToText(s).Reverse().ToArray()), true);
            c.CreateFunction("tsql_stuff", (object s, object st, object len, object rep) =>
            {
                if (IsNull(s) || IsNull(st) || IsNull(len)) return null;
                var str = SqlType.ToText(s); int start = (int)SqlType.ToLong(st) - 1; int l = (int)SqlType.ToLong(len);
                if (start < 0 || start > str.Length) return null;
                l = Math.Min(l, str.Length - start);
                return str.Substring(0, start) + (IsNull(rep) ? "" : SqlType.ToText(rep)) + str.Substring(start + l);
            }, true);
            c.CreateFunction("tsql_str", (object[] a) =>
            {
                if (IsNull(a[0])) return null;
                int len = a.Length > 1 ? (int)SqlType.ToLong(a[1]) : 10; int dec = a.Length > 2 ? (int)SqlType.ToLong(a[2]) : 0;
                var s = Math.Round(SqlType.ToDouble(a[0]), dec, MidpointRounding.AwayFromZero).ToString("F" + dec, Inv);
                return s.Length > len ? new string('*', len) : s.PadLeft(len);
            }, true);
            c.CreateFunction("tsql_floor", (object v) => IsNull(v) ? null : v is long ? v : (object)Math.Floor(SqlType.ToDouble(v)), true);
            c.CreateFunction("tsql_ceiling", (object v) => IsNull(v) ? null : v is long ? v : (object)Math.Ceiling(SqlType.ToDouble(v)), true);
            c.CreateFunction("tsql_power", (object a, object b) => IsNull(a) || IsNull(b) ? null : (object)Math.Pow(SqlType.ToDouble(a), SqlType.ToDouble(b)), true);
            c.CreateFunction("tsql_sqrt", (object a) => IsNull(a) ? null : (object)Math.Sqrt(SqlType.ToDouble(a)), true);
            // This stub accepts only what double.TryParse reads with NumberStyles.Float in the
            // invariant culture. SQL Server's ISNUMERIC also returns 1 for text such as currency
            // symbols, a lone sign or a thousands separator, so ISNUMERIC('$') is 1 there but 0
            // here.
            c.CreateFunction("tsql_isnumeric", (object v) => IsNull(v) ? 0L : v is long || v is double ? 1L : double.TryParse(SqlType.ToText(v), NumberStyles.Float, Inv, out _) ? 1L : 0L, true);
            c.CreateFunction("tsql_isdate", (object v) => IsNull(v) ? 0L : v is string s && SqlType.TryParseDate(s, dateFormat(), out _) ? 1L : 0L, false);
            c.CreateFunction("tsql_dateadd", (object part, object n, object d) =>
            {
                if (IsNull(n) || IsNull(d)) return null;
                return F(DateAdd(SqlType.ToText(part), SqlType.ToDouble(n), D(d)));
            }, false);
            c.CreateFunction("tsql_datediff", (object part, object a, object b) =>
            {
                if (IsNull(a) || IsNull(b)) return (object)null;
                return DateDiff(SqlType.ToText(part), D(a), D(b));
            }, false);
            c.CreateFunction("tsql_datepart", (object part, object d) => IsNull(d) ? (object)null : DatePart(SqlType.ToText(part), D(d)), false);
            c.CreateFunction("tsql_datename", (object part, object d) =>
            {
                if (IsNull(d)) return null;
                var p = SqlType.ToText(part); var dt = D(d);
                // Month and weekday names always come from the invariant culture, so they are in
                // English. SQL Server uses the session's language setting instead.
                if (p == "month" || p == "mm" || p == "m") return dt.ToString("MMMM", Inv);
                if (p == "weekday" || p == "dw" || p == "w") return dt.ToString("dddd", Inv);
                return DatePart(p, dt).ToString(Inv);
            }, false);
            c.CreateFunction("tsql_eomonth", (object[] a) =>
            {
                if (IsNull(a[0])) return null;
                var d = D(a[0]).Date; if (a.Length > 1 && !IsNull(a[1])) d = d.AddMonths((int)SqlType.ToLong(a[1]));
                return F(new DateTime(d.Year, d.Month, DateTime.DaysInMonth(d.Year, d.Month)));
            }, false);
            c.CreateFunction("tsql_datefromparts", (object y, object m, object d) => IsNull(y) || IsNull(m) || IsNull(d) ? null : F(new DateTime((int)SqlType.ToLong(y), (int)SqlType.ToLong(m), (int)SqlType.ToLong(d))), true);
            c.CreateFunction("tsql_datetimefromparts", (object[] a) => a.Any(IsNull) ? null : F(new DateTime((int)SqlType.ToLong(a[0]), (int)SqlType.ToLong(a[1]), (int)SqlType.ToLong(a[2]), (int)SqlType.ToLong(a[3]), (int)SqlType.ToLong(a[4]), (int)SqlType.ToLong(a[5]), a.Length > 6 ? (int)SqlType.ToLong(a[6]) : 0)), true);
            c.CreateFunction("tsql_dtadd", (object a, object b) =>
            {
                if (IsNull(a) || IsNull(b)) return null;
                var baseDate = new DateTime(1900, 1, 1);
                if (a is long || a is double) { var db = D(b); return F(db.AddDays(SqlType.ToDouble(a))); }
                var da = D(a);
                if (b is long || b is double) return F(da.AddDays(SqlType.ToDouble(b)));
                return F(da + (D(b) - baseDate));
            }, false);
            c.CreateFunction("tsql_add", (object a, object b) =>
            {
                // '+' whose sides have no known type: numbers add, text concatenates, a datetime moves by days
                if (IsNull(a) || IsNull(b)) return null;
                bool na = a is long || a is double, nb = b is long || b is double;
                if (na && nb)
                {
                    if (a is long la && b is long lb) return (object)(la + lb);
                    return SqlType.ToDouble(a) + SqlType.ToDouble(b);
                }
                if (a is string sa && nb && IsCanonicalDate(sa)) return F(D(sa).AddDays(SqlType.ToDouble(b)));
                if (b is string sb && na && IsCanonicalDate(sb)) return F(D(sb).AddDays(SqlType.ToDouble(a)));
                return SqlType.ToText(a) + SqlType.ToText(b);
            }, false);
            c.CreateFunction("tsql_dtsub", (object a, object b) => IsNull(a) || IsNull(b) ? null : F(new DateTime(1900, 1, 1) + (D(a) - D(b))), false);
            c.CreateFunction("tsql_dtminus", (object a, object b) => IsNull(a) || IsNull(b) ? null : F(D(a).AddDays(-SqlType.ToDouble(b))), false);
            c.CreateFunction("tsql_convert", (object type, object v, object style, object src) => Convert(SqlType.ToText(type), v, IsNull(style) ? -1 : (int)SqlType.ToLong(style), SqlType.ToText(src), dateFormat(), false), false);
            c.CreateFunction("tsql_tryconvert", (object type, object v, object style, object src) => Convert(SqlType.ToText(type), v, IsNull(style) ? -1 : (int)SqlType.ToLong(style), SqlType.ToText(src), dateFormat(), true), false);
            c.CreateFunction("tsql_format", (object v, object fmt, object culture, object src) =>
            {
                if (IsNull(v) || IsNull(fmt)) return null;
                CultureInfo ci;
                try { ci = IsNull(culture) || SqlType.ToText(culture) == "" ? CultureInfo.GetCultureInfo("en-US") : CultureInfo.GetCultureInfo(SqlType.ToText(culture)); }
                catch { ci = Inv; }
                var f = SqlType.ToText(fmt);
                var st = SqlType.ToText(src) ?? "";
                try
                {
                    if (v is long l && !(st.StartsWith("date") || st == "smalldatetime")) return l.ToString(f, ci);
                    if (v is double dbl) return st == "decimal" || st == "money" ? ((decimal)dbl).ToString(f, ci) : dbl.ToString(f, ci);
                    if (st == "time" && TimeSpan.TryParse(SqlType.ToText(v), Inv, out var ts)) return ts.ToString(f, ci);
                    if (st.StartsWith("date") || st == "smalldatetime" || st == "" ) { if (SqlType.TryParseDate(SqlType.ToText(v), dateFormat(), out var d)) return d.ToString(f, ci); }
                    if (decimal.TryParse(SqlType.ToText(v), NumberStyles.Float, Inv, out var m)) return m.ToString(f, ci);
                }
                catch (FormatException) { }
                return null;
            }, false);
            c.CreateFunction("tsql_serverproperty", (object p) =>
            {
                switch ((SqlType.ToText(p) ?? "").ToLowerInvariant())
                {
                    // This stub returns fixed answers for the product version, edition, engine
                    // edition, collation and level, and takes the server name from the local
                    // machine name. It returns every value as text, including the engine edition,
                    // where SQL Server returns the values of the running instance.
                    case "productversion": return "12.0.2000.8";
                    case "edition": return "Express Edition (64-bit)";
                    case "engineedition": return "4";
                    case "machinename": case "servername": return Environment.MachineName;
                    case "collation": return "SQL_Latin1_General_CP1_CI_AS";
                    case "productlevel": return "RTM";
                    default: return null;
                }
            }, true);
        }

        static bool IsCanonicalDate(string s) => s.Length == 23 && s[4] == '-' && s[7] == '-' && s[10] == ' ' && s[13] == ':' && s[19] == '.';

        static string Left(string s, int n) => n <= 0 ? "" : (n >= s.Length ? s : s.Substring(0, n));

        static string Part(string p)
        {
            switch (p.ToLowerInvariant())
            {
                case "yy": case "yyyy": case "year": return "year";
                case "qq": case "q": case "quarter": return "quarter";
                case "mm": case "m": case "month": return "month";
                case "dy": case "y": case "dayofyear": return "dayofyear";
                case "dd": case "d": case "day": return "day";
                case "wk": case "ww": case "week": return "week";
                case "dw": case "w": case "weekday": return "weekday";
                case "hh": case "hour": return "hour";
                case "mi": case "n": case "minute": return "minute";
                case "ss": case "s": case "second": return "second";
                case "ms": case "millisecond": return "millisecond";
                case "mcs": case "microsecond": return "microsecond";
                case "ns": case "nanosecond": return "nanosecond";
                case "isowk": case "isoww": case "iso_week": return "iso_week";
            }
            throw new SqlError(155, "'" + p + "' is not a recognized datepart option.");
        }

        public static DateTime DateAdd(string part, double n, DateTime d)
        {
            long k = (long)Math.Truncate(n);
            switch (Part(part))
            {
                case "year": return d.AddYears((int)k);
                case "quarter": return d.AddMonths((int)k * 3);
                case "month": return d.AddMonths((int)k);
                case "dayofyear": case "day": case "weekday": return d.AddDays(k);
                case "week": return d.AddDays(7 * k);
                case "hour": return d.AddHours(k);
                case "minute": return d.AddMinutes(k);
                case "second": return d.AddSeconds(k);
                case "millisecond": return d.AddMilliseconds(k);
                case "microsecond": return d.AddTicks(k * 10);
                case "nanosecond": return d.AddTicks(k / 100);
            }
            return d;
        }

        public static long DateDiff(string part, DateTime a, DateTime b)
        {
            switch (Part(part))
            {
                case "year": return b.Year - a.Year;
                case "quarter": return (b.Year * 4 + (b.Month - 1) / 3) - (a.Year * 4 + (a.Month - 1) / 3);
                case "month": return (b.Year * 12 + b.Month) - (a.Year * 12 + a.Month);
                case "dayofyear": case "day": case "weekday": return (long)(b.Date - a.Date).TotalDays;
                case "week": return (long)((b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).TotalDays / 7);
                case "hour": return (long)(Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour;
                case "minute": return (long)(Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute;
                case "second": return (long)(Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond;
                case "millisecond": return (long)(Trunc(b, TimeSpan.TicksPerMillisecond) - Trunc(a, TimeSpan.TicksPerMillisecond)) / TimeSpan.TicksPerMillisecond;
                case "microsecond": return (b.Ticks - a.Ticks) / 10;
                case "nanosecond": return (b.Ticks - a.Ticks) * 100;
            }
            return 0;
        }

        static long Trunc(DateTime d, long unit) => d.Ticks - d.Ticks % unit;

        public static long DatePart(string part, DateTime d)
        {
            switch (Part(part))
            {
                case "year": return d.Year;
                case "quarter": return (d.Month - 1) / 3 + 1;
                case "month": return d.Month;
                case "dayofyear": return d.DayOfYear;
                case "day": return d.Day;
                // The week count places January 1 in week 1 and starts each week on Sunday. For
                // example, a Saturday on January 7 in a year whose January 1 is a Sunday gives (7
                // + 0 − 1) / 7 + 1 = 1. The Sunday start is fixed here, while SQL Server moves it
                // with SET DATEFIRST.
                case "week": { var jan1 = new DateTime(d.Year, 1, 1); return (d.DayOfYear + (int)jan1.DayOfWeek - 1) / 7 + 1; }
                // Sunday is always day 1 here, as with SQL Server's default DATEFIRST of 7. SQL
                // Server shifts this value when SET DATEFIRST changes, and this stub does not.
                case "weekday": return (int)d.DayOfWeek + 1;
                case "hour": return d.Hour;
                case "minute": return d.Minute;
                case "second": return d.Second;
                case "millisecond": return d.Millisecond;
                case "microsecond": return (d.Ticks % TimeSpan.TicksPerSecond) / 10;
                case "nanosecond": return (d.Ticks % TimeSpan.TicksPerSecond) * 100;
                case "iso_week": return ISOWeek.GetWeekOfYear(d);
            }
            return 0;
        }

        static string DateStyle(DateTime d, int style, SqlType target)
        {
            switch (style)
            {
                case 1: return d.ToString("MM/dd/yy", Inv);
                case 101: return d.ToString("MM/dd/yyyy", Inv);
                case 2: return d.ToString("yy.MM.dd", Inv);
                case 102: return d.ToString("yyyy.MM.dd", Inv);
                case 3: return d.ToString("dd/MM/yy", Inv);
                case 103: return d.ToString("dd/MM/yyyy", Inv);
                case 4: return d.ToString("dd.MM.yy", Inv);
                case 104: return d.ToString("dd.MM.yyyy", Inv);
                case 5: return d.ToString("dd-MM-yy", Inv);
                case 105: return d.ToString("dd-MM-yyyy", Inv);
                case 6: return d.ToString("dd MMM yy", Inv);
                case 106: return d.ToString("dd MMM yyyy", Inv);
                case 7: return d.ToString("MMM dd, yy", Inv);
                case 107: return d.ToString("MMM dd, yyyy", Inv);
                case 8: case 108: case 24: return d.ToString("HH:mm:ss", Inv);
                case 10: return d.ToString("MM-dd-yy", Inv);
                case 110: return d.ToString("MM-dd-yyyy", Inv);
                case 11: return d.ToString("yy/MM/dd", Inv);
                case 111: return d.ToString("yyyy/MM/dd", Inv);
                case 12: return d.ToString("yyMMdd", Inv);
                case 112: return d.ToString("yyyyMMdd", Inv);
                case 13: case 113: return d.ToString("dd MMM yyyy HH:mm:ss:fff", Inv);
                case 14: case 114: return d.ToString("HH:mm:ss:fff", Inv);
                case 20: case 120: return d.ToString("yyyy-MM-dd HH:mm:ss", Inv);
                case 21: case 25: case 121: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
                case 23: return d.ToString("yyyy-MM-dd", Inv);
                case 126: case 127: return d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv);
                default:
                    {
                        var s = d.ToString("MMM ", Inv) + d.Day.ToString(Inv).PadLeft(2) + " " + d.Year + " " + d.ToString("%h", Inv).PadLeft(2) + ":" + d.ToString("mm", Inv) + d.ToString("tt", Inv);
                        return s;
                    }
            }
        }

        static DateTime ParseStyled(string s, int style, string dateFormat)
        {
            s = s.Trim();
            string[] fm = null;
            switch (style)
            {
                case 103: case 3: case 104: case 4: case 105: case 5: fm = new[] { "d/M/yyyy", "d/M/yyyy H:m:s", "d/M/yyyy H:m", "d.M.yyyy", "d-M-yyyy", "d/M/yy", "d.M.yy", "d-M-yy", "d-M-yyyy H:m:s", "d.M.yyyy H:m:s" }; break;
                case 101: case 1: case 110: case 10: fm = new[] { "M/d/yyyy", "M/d/yyyy H:m:s", "M-d-yyyy", "M/d/yy", "M-d-yy" }; break;
                case 112: fm = new[] { "yyyyMMdd" }; break;
            }
            if (fm != null && DateTime.TryParseExact(s, fm, Inv, DateTimeStyles.AllowWhiteSpaces, out var d)) return d;
            if (SqlType.TryParseDate(s, dateFormat, out d)) return d;
            throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
        }

        /// <summary>CAST/CONVERT: returns the SQLite storage form of the converted value.</summary>
        public static object Convert(string typeText, object v, int style, string srcType, string dateFormat, bool tryOnly)
        {
            if (IsNull(v)) return null;
            var t = SqlType.Parse(typeText);
            try
            {
                object r = ConvertCore(t, v, style, srcType ?? "", dateFormat);
                return r;
            }
            catch (Exception) when (tryOnly) { return null; }
            catch (SqlError) { throw; }
            catch (Exception)
            {
                throw new SqlError(245, "Conversion failed when converting the value '" + SqlType.ToText(v) + "' to data type " + t + ".");
            }
        }

        static object ConvertCore(SqlType t, object v, int style, string src, string dateFormat)
        {
            var srcT = src == "" ? null : new SqlType(src);
            if (t.IsString)
            {
                string s;
                if (srcT != null && (srcT.IsDateLike) && !(v is long) && !(v is double))
                {
                    var d = SqlType.TryParseDate(SqlType.ToText(v), dateFormat, out var dd) ? dd : DateTime.MinValue;
                    if (d == DateTime.MinValue) s = SqlType.ToText(v);
                    else if (srcT.Name == "date" && style < 0) s = d.ToString("yyyy-MM-dd", Inv);
                    else if (style < 0 && srcT.Name == "datetime2") s = d.ToString("yyyy-MM-dd HH:mm:ss.fffffff", Inv);
                    else s = DateStyle(d, style < 0 ? 0 : style, t);
                }
                else if (srcT != null && srcT.IsTime && v is string ts && TimeSpan.TryParse(ts, Inv, out var span))
                {
                    s = style == 8 || style == 108 || style == 24 ? span.ToString(@"hh\:mm\:ss", Inv) : SqlType.FormatTime(span);
                }
                else if (srcT != null && srcT.Name == "bit") s = SqlType.ToLong(v) != 0 ? "1" : "0";
                else if (srcT != null && srcT.Name == "decimal" && (v is double || v is long)) s = SqlType.ToDecimal(v).ToString("F" + srcT.Scale, Inv);
                else if (srcT != null && (srcT.Name == "money" || srcT.Name == "smallmoney") && (v is double || v is long)) s = SqlType.ToDecimal(v).ToString("F2", Inv);
                else if (srcT != null && srcT.Name == "uniqueidentifier" && v is string gs && Guid.TryParse(gs, out var g)) s = g.ToString().ToUpperInvariant();
                else if (v is double dbl) s = (srcT != null && srcT.Name == "float" || srcT != null && srcT.Name == "real") ? dbl.ToString("G6", Inv) : dbl.ToString("R", Inv);
                else if (v is byte[] bytes) s = t.Name.StartsWith("n") ? Encoding.Unicode.GetString(bytes) : Encoding.UTF8.GetString(bytes);
                else s = SqlType.ToText(v);
                int max = t.Length == 0 ? 30 : t.Length;
                if (max > 0 && s.Length > max) s = s.Substring(0, max);
                if ((t.Name == "char" || t.Name == "nchar") && max > 0) s = s.PadRight(max);
                return s;
            }
            if (t.IsInteger)
            {
                if (v is string sv && !long.TryParse(sv.Trim(), NumberStyles.Integer, Inv, out _) && !(sv.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) || sv.Trim().Equals("false", StringComparison.OrdinalIgnoreCase)))
                {
                    if (srcT != null && srcT.IsDateLike || SqlType.TryParseDate(sv, dateFormat, out _) && sv.Contains("-"))
                    {
                        SqlType.TryParseDate(sv, dateFormat, out var dv);
                        return (long)Math.Round((dv - new DateTime(1900, 1, 1)).TotalDays);
                    }
                    if (srcT == null || !srcT.IsString) return SqlType.ToLong(sv);
                    throw new SqlError(245, "Conversion failed when converting the varchar value '" + sv + "' to data type " + t.Name + ".");
                }
                return SqlType.ToLong(v);
            }
            switch (t.Name)
            {
                case "bit": return SqlType.ToLong(v is string bs && double.TryParse(bs, NumberStyles.Float, Inv, out var bd) ? bd != 0 ? 1L : 0L : v) != 0 ? 1L : 0L;
                case "float": case "real": return SqlType.ToDouble(v);
                case "decimal": return (double)Math.Round(SqlType.ToDecimal(v), t.Scale, MidpointRounding.AwayFromZero);
                case "money": case "smallmoney": return (double)Math.Round(SqlType.ToDecimal(v), 4, MidpointRounding.AwayFromZero);
                case "datetime": case "smalldatetime": case "datetime2": case "date": case "datetimeoffset":
                    {
                        // This stub keeps the parsed time exactly as parsed. SQL Server's datetime
                        // instead rounds fractions of a second to steps of 1/300 second, so .001
                        // becomes .000 and .005 becomes .007 there. Only smalldatetime is rounded
                        // below, and it rounds to the minute.
                        DateTime d = v is long || v is double ? new DateTime(1900, 1, 1).AddDays(SqlType.ToDouble(v)) : ParseStyled(SqlType.ToText(v), style, dateFormat);
                        if (t.Name == "date") d = d.Date;
                        if (t.Name == "smalldatetime") d = d.Date.AddMinutes(Math.Round(d.TimeOfDay.TotalMinutes));
                        return d.ToString(SqlType.DateFormat, Inv);
                    }
                case "time":
                    {
                        var s = SqlType.ToText(v).Trim();
                        TimeSpan ts;
                        if (!(s.Length <= 16 && TimeSpan.TryParse(s, Inv, out ts) && ts < TimeSpan.FromDays(1)))
                            ts = ParseStyled(s, style, dateFormat).TimeOfDay;
                        long unit = (long)Math.Pow(10, 7 - t.Scale);
                        ts = new TimeSpan((long)Math.Round((double)ts.Ticks / unit) * unit);
                        return SqlType.FormatTime(ts);
                    }
                case "uniqueidentifier":
                    if (v is byte[] gb && gb.Length == 16) return new Guid(gb).ToString().ToUpperInvariant();
                    return Guid.Parse(SqlType.ToText(v).Trim()).ToString().ToUpperInvariant();
                case "varbinary": case "binary": case "image":
                    if (v is byte[]) return v;
                    if (v is string str) return src == "varchar" || src == "char" || src == "text" ? Encoding.UTF8.GetBytes(str) : Encoding.Unicode.GetBytes(str);
                    if (v is long lv) { var b = BitConverter.GetBytes((int)lv); Array.Reverse(b); return b; }
                    return v;
            }
            return v;
        }
    }
}
