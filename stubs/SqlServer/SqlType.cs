// Stand-in for Microsoft SQL Server: the T-SQL data types, their SQLite storage form and their TDS encoding.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>A T-SQL type: name plus length (-1 for max), precision and scale.</summary>
    public class SqlType
    {
        public string Name;
        public int Length;
        public int Precision;
        public int Scale;

        public SqlType(string name, int length = 0, int precision = 0, int scale = 0)
        {
            Name = name.ToLowerInvariant();
            Length = length; Precision = precision; Scale = scale;
            if (Name == "integer") Name = "int";
            if (Name == "numeric") Name = "decimal";
            if (Name == "dec") Name = "decimal";
            if (Name == "double") Name = "float";
            if (Name == "sysname") { Name = "nvarchar"; Length = 128; }
            // A rowversion or timestamp column becomes plain binary(8) here; in SQL Server such a
            // column is filled by the server and changes on every update.
            if (Name == "rowversion" || Name == "timestamp") { Name = "binary"; Length = 8; }
            // xml becomes nvarchar(max) in this stub; SQL Server keeps xml as its own type, which
            // checks that values are well formed and supports XML methods.
            if (Name == "xml") { Name = "nvarchar"; Length = -1; }
            if (Name == "decimal" && Precision == 0) { Precision = 18; }
        }

        public static readonly SqlType Int = new SqlType("int");
        public static readonly SqlType BigInt = new SqlType("bigint");
        public static readonly SqlType Bit = new SqlType("bit");
        public static readonly SqlType Float = new SqlType("float");
        public static readonly SqlType NVarCharMax = new SqlType("nvarchar", -1);
        public static readonly SqlType DateTime = new SqlType("datetime");
        public static readonly SqlType Date = new SqlType("date");
        public static readonly SqlType Guid = new SqlType("uniqueidentifier");
        public static readonly SqlType VarBinaryMax = new SqlType("varbinary", -1);
        public static readonly SqlType Money = new SqlType("money");

        public bool IsString => Name == "nvarchar" || Name == "varchar" || Name == "nchar" || Name == "char" || Name == "ntext" || Name == "text";
        public bool IsDateLike => Name == "datetime" || Name == "smalldatetime" || Name == "datetime2" || Name == "date" || Name == "datetimeoffset";
        public bool IsTime => Name == "time";
        public bool IsInteger => Name == "int" || Name == "bigint" || Name == "smallint" || Name == "tinyint";
        public bool IsNumeric => IsInteger || Name == "decimal" || Name == "float" || Name == "real" || Name == "money" || Name == "smallmoney" || Name == "bit";
        public bool IsBinary => Name == "varbinary" || Name == "binary" || Name == "image";

        /// <summary>Known T-SQL type names.</summary>
        public static bool IsTypeName(string n)
        {
            switch (n.ToLowerInvariant())
            {
                case "int": case "integer": case "bigint": case "smallint": case "tinyint": case "bit": case "float": case "real": case "double":
                case "decimal": case "numeric": case "dec": case "money": case "smallmoney": case "nvarchar": case "varchar": case "nchar": case "char":
                case "ntext": case "text": case "datetime": case "smalldatetime": case "datetime2": case "date": case "time": case "datetimeoffset":
                case "uniqueidentifier": case "varbinary": case "binary": case "image": case "sysname": case "xml": case "rowversion": case "timestamp":
                    return true;
            }
            return false;
        }

        /// <summary>Parses a type from tokens: name [ (n|max [, s]) ].</summary>
        public static SqlType FromTokens(List<Tok> toks, ref int i)
        {
            string name = toks[i].Text;
            i++;
            if (string.Equals(name, "double", StringComparison.OrdinalIgnoreCase) && i < toks.Count && toks[i].Is("precision")) i++;
            if ((string.Equals(name, "national", StringComparison.OrdinalIgnoreCase)) && i < toks.Count) { name = "n" + toks[i].Text; i++; }
            if (i < toks.Count && toks[i].Is("varying")) { name = name.ToLowerInvariant() == "nchar" ? "nvarchar" : "varchar"; i++; }
            int len = 0, p = 0, s = 0;
            bool sized = false;
            if (i < toks.Count && toks[i].Kind == TokKind.Group)
            {
                sized = true;
                var g = toks[i].Items;
                i++;
                if (g.Count > 0)
                {
                    if (g[0].Is("max")) len = -1;
                    else if (g[0].Kind == TokKind.Number) { len = int.Parse(g[0].Text, CultureInfo.InvariantCulture); p = len; }
                    if (g.Count >= 3 && g[2].Kind == TokKind.Number) s = int.Parse(g[2].Text, CultureInfo.InvariantCulture);
                }
            }
            // A varchar, nvarchar or varbinary with no length always gets 30, and a char, nchar or
            // binary always gets 1. SQL Server uses 1 in declarations and 30 only in CAST and
            // CONVERT.
            var t = new SqlType(name);
            // float(n) stays float for any n here, because the parsed length is dropped. SQL
            // Server stores float(1) to float(24) as real.
            if (t.Name == "decimal") { t.Precision = p == 0 ? 18 : p; t.Scale = s; }
            else if (t.Name == "time" || t.Name == "datetime2" || t.Name == "datetimeoffset") { t.Scale = sized ? p : 7; }
            else if (t.Name == "float") { t.Length = 0; }
            else if (t.IsString || t.IsBinary) { t.Length = len == 0 ? (t.Name.EndsWith("text") || t.Name == "image" ? -1 : (t.Name.StartsWith("var") || t.Name == "nvarchar" ? 30 : 1)) : len; if (t.Name == "ntext" || t.Name == "text" || t.Name == "image") t.Length = -1; }
            return t;
        }

        public static SqlType Parse(string text)
        {
            var toks = Lexer.Nest(Lexer.Tokenize(text));
            int i = 0;
            return FromTokens(toks, ref i);
        }

        /// <summary>The declared type written into SQLite: carries the T-SQL type and gives the right affinity.</summary>
        public string ToDeclType()
        {
            string n = Name.ToUpperInvariant();
            if (Name == "decimal") n += "_" + Precision + "_" + Scale;
            else if ((IsString || IsBinary) && Name != "ntext" && Name != "text" && Name != "image") n += "_" + (Length < 0 ? "MAX" : Length.ToString(CultureInfo.InvariantCulture));
            else if (Name == "time" || Name == "datetime2") n += "_" + Scale;
            string aff;
            if (IsInteger || Name == "bit") aff = "INTEGER";
            else if (Name == "float" || Name == "real") aff = "REAL";
            else if (Name == "decimal" || Name == "money" || Name == "smallmoney") aff = "NUMERIC";
            else if (IsBinary) aff = "BLOB";
            else aff = "TEXT";
            return n + " " + aff;
        }

        /// <summary>Reads the declared type back from SQLite's declared type text.</summary>
        public static SqlType FromDeclType(string decl)
        {
            if (string.IsNullOrEmpty(decl)) return null;
            string first = decl.Trim().Split(' ', '(')[0].ToUpperInvariant();
            var parts = first.Split('_');
            string n = parts[0];
            switch (n)
            {
                case "INTEGER": case "INT": return Int;
                case "TEXT": return NVarCharMax;
                case "REAL": return Float;
                case "NUM": case "NUMERIC": return null;
                case "BLOB": return VarBinaryMax;
            }
            if (!IsTypeName(n)) return null;
            var t = new SqlType(n);
            if (t.Name == "decimal" && parts.Length >= 3) { t.Precision = int.Parse(parts[1]); t.Scale = int.Parse(parts[2]); }
            else if ((t.IsString || t.IsBinary) && parts.Length >= 2) t.Length = parts[1] == "MAX" ? -1 : int.Parse(parts[1]);
            else if ((t.Name == "time" || t.Name == "datetime2") && parts.Length >= 2) t.Scale = int.Parse(parts[1]);
            if ((t.Name == "ntext" || t.Name == "text" || t.Name == "image")) t.Length = -1;
            if ((t.Name == "time" || t.Name == "datetime2") && parts.Length < 2) t.Scale = 7;
            return t;
        }

        public override string ToString()
        {
            if (Name == "decimal") return "decimal(" + Precision + "," + Scale + ")";
            if ((IsString || IsBinary) && Length != 0 && Name != "ntext" && Name != "text" && Name != "image") return Name + "(" + (Length < 0 ? "max" : Length.ToString()) + ")";
            return Name;
        }

        #region value conversion

        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        /// <summary>Turns a .NET value into the value SQLite stores.</summary>
        public static object ToStorage(object v)
        {
            switch (v)
            {
                case null: return null;
                case DBNull _: return null;
                case System.Guid g: return g.ToString().ToUpperInvariant();
                case System.DateTime d: return d.ToString(DateFormat, CultureInfo.InvariantCulture);
                // Only the local date and time are kept, so the offset is lost. SQL Server's
                // datetimeoffset stores the offset with the value.
                case DateTimeOffset o: return o.DateTime.ToString(DateFormat, CultureInfo.InvariantCulture);
                case TimeSpan ts: return FormatTime(ts);
                case bool b: return b ? 1L : 0L;
                case decimal m: return (double)m;
                case float f: return (double)f;
                default: return v;
            }
        }

        public static string FormatTime(TimeSpan ts)
        {
            var s = new System.DateTime(ts.Ticks % TimeSpan.TicksPerDay).ToString("HH:mm:ss.fffffff", CultureInfo.InvariantCulture);
            return s.TrimEnd('0').TrimEnd('.');
        }

        static readonly string[] YmdFormats = {
            "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm",
            "yyyy-M-d H:m:s.FFFFFFF", "yyyy-M-d H:m:s", "yyyy-M-d H:m", "yyyy-M-d", "yyyy/M/d H:m:s.FFFFFFF", "yyyy/M/d H:m:s", "yyyy/M/d H:m", "yyyy/M/d", "yyyy.M.d", "yyyy.M.d H:m:s",
            "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm:ss.FFFFFFF", "yyyyMMdd HH:mm", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK", "yyyy-MM-dd HH:mm:ss.FFFFFFF zzz" };
        static readonly string[] DmyFormats = { "d-M-yyyy H:m:s.FFFFFFF", "d-M-yyyy H:m:s", "d-M-yyyy H:m", "d-M-yyyy", "d/M/yyyy H:m:s.FFFFFFF", "d/M/yyyy H:m:s", "d/M/yyyy H:m", "d/M/yyyy", "d.M.yyyy H:m:s", "d.M.yyyy", "d/M/yy", "d-M-yy" };
        static readonly string[] MdyFormats = { "M-d-yyyy H:m:s.FFFFFFF", "M-d-yyyy H:m:s", "M-d-yyyy H:m", "M-d-yyyy", "M/d/yyyy H:m:s.FFFFFFF", "M/d/yyyy H:m:s", "M/d/yyyy H:m", "M/d/yyyy", "M/d/yyyy h:m:s tt", "M/d/yyyy h:m tt", "M.d.yyyy", "M/d/yy" };
        static readonly string[] TimeFormats = { "H:m:s.FFFFFFF", "H:m:s", "H:m", "h:m:s tt", "h:mtt", "h:m tt" };
        static readonly string[] OtherFormats = { "MMM d yyyy h:mmtt", "MMM d yyyy h:mm:sstt", "MMM d yyyy", "d MMM yyyy", "d MMM yyyy H:m:s", "MMMM d, yyyy", "d MMMM yyyy" };

        /// <summary>Reads a date from text the way SQL Server does under the given DATEFORMAT.</summary>
        public static bool TryParseDate(string s, string dateFormat, out System.DateTime d)
        {
            d = default;
            if (s == null) return false;
            s = s.Trim();
            if (s.Length == 0) { d = new System.DateTime(1900, 1, 1); return true; }
            var ci = CultureInfo.InvariantCulture;
            var st = DateTimeStyles.AllowWhiteSpaces;
            if (System.DateTime.TryParseExact(s, YmdFormats, ci, st, out d)) return true;
            var first = dateFormat == "mdy" ? MdyFormats : DmyFormats;
            var second = dateFormat == "mdy" ? DmyFormats : MdyFormats;
            if (System.DateTime.TryParseExact(s, first, ci, st, out d)) return true;
            // If the string does not parse in the session's DATEFORMAT order, the opposite order
            // is tried. SQL Server raises a conversion error instead. Under dmy, SQL Server also
            // reads yyyy-MM-dd datetime strings as year-day-month, which the first YmdFormats pass
            // here does not do.
            if (System.DateTime.TryParseExact(s, second, ci, st, out d)) return true;
            if (System.DateTime.TryParseExact(s, TimeFormats, ci, st, out var t)) { d = new System.DateTime(1900, 1, 1).Add(t.TimeOfDay); return true; }
            if (System.DateTime.TryParseExact(s, OtherFormats, ci, st, out d)) return true;
            // The last try is the lenient .NET parser, which takes forms that SQL Server rejects.
            return System.DateTime.TryParse(s, ci, st, out d);
        }

        /// <summary>Converts a stored SQLite value to a .NET value of this type (null for NULL).</summary>
        public object FromStorage(object v, string dateFormat = "ymd")
        {
            if (v == null || v is DBNull) return null;
            try
            {
                switch (Name)
                {
                    // These casts are unchecked, so an out-of-range value wraps around: 300 read
                    // as tinyint gives 44. SQL Server raises an arithmetic overflow error.
                    case "int": return (int)ToLong(v);
                    case "bigint": return ToLong(v);
                    case "smallint": return (short)ToLong(v);
                    case "tinyint": return (byte)ToLong(v);
                    case "bit":
                        if (v is string bs)
                        {
                            if (bs.Equals("true", StringComparison.OrdinalIgnoreCase)) return true;
                            if (bs.Equals("false", StringComparison.OrdinalIgnoreCase)) return false;
                        }
                        return ToDouble(v) != 0;
                    case "float": return ToDouble(v);
                    case "real": return (float)ToDouble(v);
                    case "decimal": case "money": case "smallmoney":
                        {
                            decimal m = ToDecimal(v);
                            // There is no check that the rounded value fits the column's
                            // precision. SQL Server raises an arithmetic overflow error when the
                            // digits before the point exceed precision minus scale.
                            return Name == "decimal" ? Math.Round(m, Scale, MidpointRounding.AwayFromZero) : Math.Round(m, 4, MidpointRounding.AwayFromZero);
                        }
                    case "datetime": case "smalldatetime": case "datetime2": case "date": case "datetimeoffset":
                        {
                            System.DateTime d;
                            if (v is string ds) { if (!TryParseDate(ds, dateFormat, out d)) throw new SqlError(241, "Conversion failed when converting date and/or time from character string."); }
                            else if (v is long || v is double) d = new System.DateTime(1900, 1, 1).AddDays(ToDouble(v));
                            else throw new SqlError(241, "Conversion failed when converting date and/or time.");
                            if (Name == "date") d = d.Date;
                            return d;
                        }
                    case "time":
                        {
                            if (v is string ts)
                            {
                                if (TimeSpan.TryParse(ts, CultureInfo.InvariantCulture, out var span) && span < TimeSpan.FromDays(1)) return span;
                                if (TryParseDate(ts, dateFormat, out var d)) return d.TimeOfDay;
                            }
                            throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
                        }
                    case "uniqueidentifier":
                        if (v is byte[] gb && gb.Length == 16) return new System.Guid(gb);
                        if (System.Guid.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), out var g)) return g;
                        throw new SqlError(8169, "Conversion failed when converting from a character string to uniqueidentifier.");
                    case "varbinary": case "binary": case "image":
                        if (v is byte[] b) return b;
                        // Text becomes UTF-8 bytes here. SQL Server converts varchar through its
                        // code page and nvarchar as UTF-16LE, so the bytes differ for non-ASCII
                        // text and for nvarchar.
                        if (v is string bstr) return Encoding.UTF8.GetBytes(bstr);
                        // An integer gives its 8 bytes in little-endian order. SQL Server converts
                        // integers to big-endian bytes of the source type's width, so
                        // CONVERT(varbinary, 1) is 0x00000001.
                        if (v is long bl) return BitConverter.GetBytes(bl);
                        return Encoding.UTF8.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                    default:
                        return ToText(v);
                }
            }
            catch (SqlError) { throw; }
            catch (Exception)
            {
                throw new SqlError(245, "Conversion failed when converting the value '" + ToText(v) + "' to data type " + ToString() + ".");
            }
        }

        public static string ToText(object v)
        {
            switch (v)
            {
                case null: return null;
                case string s: return s;
                case double d: return d.ToString("R", CultureInfo.InvariantCulture);
                case byte[] b: return Encoding.UTF8.GetString(b);
                default: return Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }

        public static long ToLong(object v)
        {
            switch (v)
            {
                case long l: return l;
                case int i: return i;
                case double d: return (long)Math.Truncate(d);
                case string s:
                    s = s.Trim();
                    if (s.Length == 0) return 0;
                    if (long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out var r)) return r;
                    if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1;
                    if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0;
                    return (long)Math.Truncate(decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture));
                default: return Convert.ToInt64(v, CultureInfo.InvariantCulture);
            }
        }

        public static double ToDouble(object v)
        {
            switch (v)
            {
                case long l: return l;
                case double d: return d;
                case string s: return s.Trim().Length == 0 ? 0 : double.Parse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
                default: return Convert.ToDouble(v, CultureInfo.InvariantCulture);
            }
        }

        public static decimal ToDecimal(object v)
        {
            switch (v)
            {
                case long l: return l;
                case double d: return (decimal)d;
                case string s: return s.Trim().Length == 0 ? 0 : decimal.Parse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
                default: return Convert.ToDecimal(v, CultureInfo.InvariantCulture);
            }
        }

        #endregion

        #region TDS

        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        public bool IsPlp => (IsString && (Length < 0 || Length > 4000)) || (IsBinary && (Length < 0 || Length > 8000));

        /// <summary>Writes TYPE_INFO for COLMETADATA.</summary>
        public void WriteTypeInfo(BinaryWriter w)
        {
            switch (Name)
            {
                case "tinyint": w.Write((byte)0x26); w.Write((byte)1); break;
                case "smallint": w.Write((byte)0x26); w.Write((byte)2); break;
                case "int": w.Write((byte)0x26); w.Write((byte)4); break;
                case "bigint": w.Write((byte)0x26); w.Write((byte)8); break;
                case "bit": w.Write((byte)0x68); w.Write((byte)1); break;
                case "float": w.Write((byte)0x6D); w.Write((byte)8); break;
                case "real": w.Write((byte)0x6D); w.Write((byte)4); break;
                case "money": w.Write((byte)0x6E); w.Write((byte)8); break;
                case "smallmoney": w.Write((byte)0x6E); w.Write((byte)4); break;
                case "decimal": w.Write((byte)0x6A); w.Write((byte)DecimalLength(Precision)); w.Write((byte)Precision); w.Write((byte)Scale); break;
                case "datetime": w.Write((byte)0x6F); w.Write((byte)8); break;
                case "smalldatetime": w.Write((byte)0x6F); w.Write((byte)4); break;
                case "date": w.Write((byte)0x28); break;
                case "time": w.Write((byte)0x29); w.Write((byte)Scale); break;
                case "datetime2": w.Write((byte)0x2A); w.Write((byte)Scale); break;
                // datetimeoffset is announced as datetime2(7) and sent without an offset. SQL
                // Server sends its own datetimeoffset type token, with the offset in minutes after
                // the date.
                case "datetimeoffset": w.Write((byte)0x2A); w.Write((byte)7); break;
                case "uniqueidentifier": w.Write((byte)0x24); w.Write((byte)16); break;
                case "varbinary": case "binary": case "image":
                    // binary and image are announced as varbinary. SQL Server uses separate type
                    // tokens for fixed-length binary and for image.
                    w.Write((byte)0xA5); w.Write(IsPlp ? (ushort)0xFFFF : (ushort)Length); break;
                default:
                    // Every string type, including varchar, char and text, is sent as nvarchar.
                    // SQL Server sends each as its own type, and the single-byte types carry
                    // code-page bytes rather than UTF-16.
                    w.Write((byte)0xE7); w.Write(IsPlp ? (ushort)0xFFFF : (ushort)(Math.Max(Length, 1) * 2)); w.Write(Collation); break;
            }
        }

        static int DecimalLength(int p) => p <= 9 ? 5 : p <= 19 ? 9 : p <= 28 ? 13 : 17;

        /// <summary>Writes one value of this type for a ROW token; v is a .NET value or null.</summary>
        public void WriteValue(BinaryWriter w, object v)
        {
            switch (Name)
            {
                case "tinyint": if (v == null) w.Write((byte)0); else { w.Write((byte)1); w.Write((byte)v); } break;
                case "smallint": if (v == null) w.Write((byte)0); else { w.Write((byte)2); w.Write((short)v); } break;
                case "int": if (v == null) w.Write((byte)0); else { w.Write((byte)4); w.Write((int)v); } break;
                case "bigint": if (v == null) w.Write((byte)0); else { w.Write((byte)8); w.Write((long)v); } break;
                case "bit": if (v == null) w.Write((byte)0); else { w.Write((byte)1); w.Write((byte)((bool)v ? 1 : 0)); } break;
                case "float": if (v == null) w.Write((byte)0); else { w.Write((byte)8); w.Write((double)v); } break;
                case "real": if (v == null) w.Write((byte)0); else { w.Write((byte)4); w.Write((float)v); } break;
                case "money":
                    if (v == null) w.Write((byte)0);
                    else { long m = (long)Math.Round((decimal)v * 10000m); w.Write((byte)8); w.Write((int)(m >> 32)); w.Write((uint)(m & 0xFFFFFFFF)); }
                    break;
                case "smallmoney":
                    if (v == null) w.Write((byte)0);
                    else { w.Write((byte)4); w.Write((int)Math.Round((decimal)v * 10000m)); }
                    break;
                case "decimal":
                    if (v == null) w.Write((byte)0);
                    else WriteDecimal(w, (decimal)v, Scale, DecimalLength(Precision));
                    break;
                case "datetime":
                    if (v == null) w.Write((byte)0);
                    else
                    {
                        var d = (System.DateTime)v;
                        var baseDate = new System.DateTime(1900, 1, 1);
                        int days = (int)(d.Date - baseDate).TotalDays;
                        long ticks300 = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                        if (ticks300 >= 300L * 86400) { ticks300 -= 300L * 86400; days++; }
                        w.Write((byte)8); w.Write(days); w.Write((uint)ticks300);
                    }
                    break;
                case "smalldatetime":
                    if (v == null) w.Write((byte)0);
                    else
                    {
                        var d = (System.DateTime)v;
                        w.Write((byte)4); w.Write((ushort)(d.Date - new System.DateTime(1900, 1, 1)).TotalDays); w.Write((ushort)Math.Round(d.TimeOfDay.TotalMinutes));
                    }
                    break;
                case "date":
                    if (v == null) w.Write((byte)0);
                    else { w.Write((byte)3); WriteDays(w, (System.DateTime)v); }
                    break;
                case "time":
                    if (v == null) w.Write((byte)0);
                    else { int n = TimeLength(Scale); w.Write((byte)n); WriteTime(w, (TimeSpan)v, Scale, n); }
                    break;
                case "datetime2": case "datetimeoffset":
                    if (v == null) w.Write((byte)0);
                    else
                    {
                        int sc = Name == "datetimeoffset" ? 7 : Scale;
                        var d = (System.DateTime)v; int n = TimeLength(sc);
                        w.Write((byte)(n + 3)); WriteTime(w, d.TimeOfDay, sc, n); WriteDays(w, d);
                    }
                    break;
                case "uniqueidentifier":
                    if (v == null) w.Write((byte)0);
                    else { w.Write((byte)16); w.Write(((System.Guid)v).ToByteArray()); }
                    break;
                case "varbinary": case "binary": case "image":
                    WriteBytes(w, (byte[])v);
                    break;
                default:
                    {
                        var s = (string)v;
                        if (IsPlp) WriteBytes(w, s == null ? null : Encoding.Unicode.GetBytes(s));
                        else if (s == null) w.Write((ushort)0xFFFF);
                        else
                        {
                            var b = Encoding.Unicode.GetBytes(s);
                            // Text longer than the declared length is cut silently. When storing
                            // such a value, SQL Server raises a truncation error unless
                            // ANSI_WARNINGS is off.
                            if (b.Length > Math.Max(Length, 1) * 2) b = Encoding.Unicode.GetBytes(s.Substring(0, Math.Max(Length, 1)));
                            w.Write((ushort)b.Length); w.Write(b);
                        }
                    }
                    break;
            }
        }

        void WriteBytes(BinaryWriter w, byte[] b)
        {
            if (IsPlp)
            {
                if (b == null) { w.Write(ulong.MaxValue); return; }
                w.Write((ulong)b.Length);
                if (b.Length > 0) { w.Write((uint)b.Length); w.Write(b); }
                w.Write((uint)0);
            }
            else
            {
                if (b == null) { w.Write((ushort)0xFFFF); return; }
                // Bytes beyond the declared length are dropped silently. When storing such a
                // value, SQL Server raises a truncation error unless ANSI_WARNINGS is off.
                if (b.Length > Length && Length > 0) Array.Resize(ref b, Length);
                w.Write((ushort)b.Length); w.Write(b);
            }
        }

        static int TimeLength(int scale) => scale <= 2 ? 3 : scale <= 4 ? 4 : 5;

        static void WriteTime(BinaryWriter w, TimeSpan t, int scale, int n)
        {
            long units = t.Ticks / (long)Math.Pow(10, 7 - scale);
            for (int i = 0; i < n; i++) { w.Write((byte)(units & 0xFF)); units >>= 8; }
        }

        static void WriteDays(BinaryWriter w, System.DateTime d)
        {
            int days = (int)(d.Date - new System.DateTime(1, 1, 1)).TotalDays;
            w.Write((byte)(days & 0xFF)); w.Write((byte)((days >> 8) & 0xFF)); w.Write((byte)((days >> 16) & 0xFF));
        }

        static void WriteDecimal(BinaryWriter w, decimal m, int scale, int len)
        {
            m = Math.Round(m, scale, MidpointRounding.AwayFromZero);
            bool neg = m < 0;
            if (neg) m = -m;
            // scale the value to an integer
            var scaled = System.Numerics.BigInteger.Parse(m.ToString("F" + scale, CultureInfo.InvariantCulture).Replace(".", ""), CultureInfo.InvariantCulture);
            var bytes = scaled.ToByteArray();
            w.Write((byte)len);
            w.Write((byte)(neg ? 0 : 1));
            for (int i = 0; i < len - 1; i++) w.Write(i < bytes.Length ? bytes[i] : (byte)0);
        }

        #endregion
    }
}
