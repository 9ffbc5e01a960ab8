// Stand-in for Microsoft SQL Server (TDS) running on SQLite: the T-SQL built-in functions and
// conversions (CONVERT styles, datetime parsing, DATEADD/DATEDIFF, ...) as SQLite functions.
using System.Globalization;
using System.Text;
using Microsoft.Data.Sqlite;

static class Fn
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    /// <summary>
    /// Exact milliseconds are kept, so .001 stays .001; a SQL Server datetime rounds to steps of
    /// about 3 ms and would store .000.
    /// </summary>
    public static string DtText(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
    static bool Nul(object v) => v is null or DBNull;
    internal static string Text(object v) => v switch
    {
        string s => s, byte[] b => Encoding.UTF8.GetString(b), double d => ((decimal)d).ToString(Inv),
        _ => Convert.ToString(v, Inv)
    };

    public static void Register(SqliteConnection c, Session s)
    {
        void F(string name, Func<object[], object> f) => c.CreateFunction<object>(name, a => f(a));
        F("tsql_dt", a => Dt(a[0]));
        F("tsql_convert", a => ConvertTo((string)a[0], a[1], a[2], (string)a[3], a[4] is long t && t != 0));
        F("tsql_norm", a => Norm((string)a[0], a[1], a.Length > 2 ? (long)a[2] : 0));
        F("tsql_add", a => Add(a[0], a[1]));
        F("tsql_substring", a => Nul(a[0]) || Nul(a[1]) || Nul(a[2]) ? null : Substring(Text(a[0]), Convert.ToInt64(a[1]), Convert.ToInt64(a[2])));
        // A negative length gives an empty string here; SQL Server raises an invalid length error
        // for RIGHT.
        F("tsql_right", a => Nul(a[0]) || Nul(a[1]) ? null : Right(Text(a[0]), Convert.ToInt64(a[1])));
        // An empty search string returns the start position, 1 by default, here; SQL Server
        // CHARINDEX returns 0.
        F("tsql_charindex", a => Nul(a[0]) || Nul(a[1]) ? null : (object)(long)(Text(a[1]).IndexOf(Text(a[0]),
            a.Length > 2 && !Nul(a[2]) ? (int)Math.Clamp(Convert.ToInt64(a[2]) - 1, 0, Text(a[1]).Length) : 0, StringComparison.OrdinalIgnoreCase) + 1));
        F("tsql_replace", a => a.Any(Nul) ? null : Text(a[1]).Length == 0 ? Text(a[0]) : Text(a[0]).Replace(Text(a[1]), Text(a[2]), StringComparison.OrdinalIgnoreCase));
        F("tsql_ltrim", a => Nul(a[0]) ? null : Text(a[0]).TrimStart(' '));
        F("tsql_rtrim", a => Nul(a[0]) ? null : Text(a[0]).TrimEnd(' '));
        F("tsql_upper", a => Nul(a[0]) ? null : Text(a[0]).ToUpperInvariant());
        F("tsql_lower", a => Nul(a[0]) ? null : Text(a[0]).ToLowerInvariant());
        // A negative count gives an empty string here, whereas SQL Server REPLICATE returns NULL.
        F("tsql_replicate", a => a.Any(Nul) ? null : string.Concat(Enumerable.Repeat(Text(a[0]), (int)Math.Max(0, Convert.ToInt64(a[1])))));
        // A negative count gives an empty string here; SQL Server SPACE returns NULL.
        F("tsql_space", a => Nul(a[0]) ? null : new string(' ', (int)Math.Max(0, Convert.ToInt64(a[0]))));
        F("tsql_reverse", a => Nul(a[0]) ? null : new string(Text(a[0]).Reverse().ToArray()));
        F("tsql_stuff", a => a.Take(3).Any(Nul) ? null : Stuff(Text(a[0]), (int)Convert.ToInt64(a[1]), (int)Convert.ToInt64(a[2]), Nul(a[3]) ? "" : Text(a[3])));
        F("tsql_str", a => Nul(a[0]) ? null : Str(Convert.ToDouble(a[0], Inv), a.Length > 1 ? (int)Convert.ToInt64(a[1]) : 10, a.Length > 2 ? (int)Convert.ToInt64(a[2]) : 0));
        // Strings count two bytes per character and all integers four, so varchar 'abc' gives 6
        // and a bigint gives 4; SQL Server gives 3 and 8.
        F("tsql_datalength", a => a[0] switch { null or DBNull => null, byte[] b => (object)(long)b.Length, string t => (long)t.Length * 2, double => 8L, _ => 4L });
        F("tsql_round", a => Nul(a[0]) || Nul(a[1]) ? null : Round(a[0], (int)Convert.ToInt64(a[1]), a.Length > 2 && !Nul(a[2]) && Convert.ToInt64(a[2]) != 0));
        F("tsql_floor", a => Nul(a[0]) ? null : a[0] is long ? a[0] : Math.Floor(Num(a[0])));
        F("tsql_ceiling", a => Nul(a[0]) ? null : a[0] is long ? a[0] : Math.Ceiling(Num(a[0])));
        // The result is always a float; SQL Server keeps the first argument's type, so POWER(2,
        // 0.5) is 1 there but about 1.414 here.
        F("tsql_power", a => a.Any(Nul) ? null : Math.Pow(Num(a[0]), Num(a[1])));
        F("tsql_sqrt", a => Nul(a[0]) ? null : Math.Sqrt(Num(a[0])));
        F("tsql_sign", a => Nul(a[0]) ? null : (object)(long)Math.Sign(Num(a[0])));
        F("tsql_exp", a => Nul(a[0]) ? null : Math.Exp(Num(a[0])));
        F("tsql_log", a => Nul(a[0]) ? null : a.Length > 1 ? Math.Log(Num(a[0]), Num(a[1])) : Math.Log(Num(a[0])));
        F("tsql_log10", a => Nul(a[0]) ? null : Math.Log10(Num(a[0])));
        F("tsql_pi", a => Math.PI);
        // Called per row here, so each row gets its own value; SQL Server evaluates an unseeded
        // RAND once per query.
        F("tsql_rand", a => Random.Shared.NextDouble());
        F("tsql_dateadd", a => Nul(a[1]) || Nul(a[2]) ? null : DtText(DateAdd((string)a[0], Convert.ToInt64(a[1]), Need(a[2]))));
        F("tsql_datediff", a => Nul(a[1]) || Nul(a[2]) ? null : (object)DateDiff((string)a[0], Need(a[1]), Need(a[2])));
        F("tsql_datepart", a => Nul(a[1]) ? null : (object)DatePart((string)a[0], Need(a[1])));
        F("tsql_datename", a => Nul(a[1]) ? null : DateName((string)a[0], Need(a[1])));
        F("tsql_newid", a => Guid.NewGuid().ToString().ToUpperInvariant());
        // Decimal parsing is used, so '$' or '1,000' give 0 here, though SQL Server ISNUMERIC
        // returns 1 for them.
        F("tsql_isnumeric", a => Nul(a[0]) ? 0L : a[0] is long or double ? 1L : decimal.TryParse(Text(a[0]), NumberStyles.Float, Inv, out _) ? 1L : 0L);
        F("tsql_objname", a => Nul(a[0]) ? null : Text(a[0]).Split('.').Last().Trim('[', ']', '"'));
        F("tsql_identity", a => s.LastIdentity);
        F("tsql_trancount", a => (long)s.TranCount);
        F("tsql_dbname", a => s.Db);
    }

    internal static double Num(object v) => v is string t ? double.Parse(t, Inv) : Convert.ToDouble(v, Inv);
    static DateTime Need(object v) => ParseDt(v, -1) ?? throw Conversion();
    static SqlError Conversion() => new("Conversion failed when converting date and/or time from character string.", 241);

    // ------------------------------------------------------------ datetime
    static readonly string[] YFirst =
    { "yyyy-M-d H:m:s.FFFFFFF", "yyyy-M-d H:m:s", "yyyy-M-d H:m", "yyyy-M-d", "yyyy/M/d H:m:s.FFFFFFF", "yyyy/M/d H:m:s",
      "yyyy/M/d H:m", "yyyy/M/d", "yyyy.M.d H:m:s", "yyyy.M.d", "yyyyMMdd", "yyyyMMdd H:m:s", "yyyyMMdd H:m:s.FFF",
      "yyyy-M-dTH:m:s.FFFFFFF", "yyyy-M-dTH:m:s", "yyyy-M-dTH:m", "yyyy/M/d h:m:s tt", "yyyy-M-d h:m:s tt" };
    static readonly string[] MFirst =
    { "M/d/yyyy H:m:s.FFF", "M/d/yyyy H:m:s", "M/d/yyyy h:m:s tt", "M/d/yyyy h:m tt", "M/d/yyyy H:m", "M/d/yyyy", "M-d-yyyy",
      "M.d.yyyy", "M/d/yy", "MMM d yyyy h:mmtt", "MMM d yyyy h:mm tt", "MMM d yyyy H:m:s", "MMM d yyyy", "d MMM yyyy", "MMM d, yyyy" };
    static readonly string[] DFirst = { "d/M/yyyy H:m:s", "d/M/yyyy", "d.M.yyyy", "d-M-yyyy", "d/M/yy", "d.M.yy", "d-M-yy" };

    public static DateTime? ParseDt(object v, int style)
    {
        switch (v)
        {
            case null: case DBNull: return null;
            // An integer between 19000101 and 99991231 is read as yyyymmdd here; SQL Server treats
            // any integer as a count of days after 1900-01-01.
            case long l: return l is >= 19000101 and <= 99991231 ? ParseDt(l.ToString(Inv), style) : new DateTime(1900, 1, 1).AddDays(l);
            case double d: return new DateTime(1900, 1, 1).AddDays(d);
            case DateTime dt: return dt;
            case byte[]: return null;
        }
        string s = Text(v).Trim();
        if (s.Length == 0) return new DateTime(1900, 1, 1);
        s = s.Replace('年', '-').Replace('月', '-').Replace("日", "").Replace("  ", " ");
        const DateTimeStyles ds = DateTimeStyles.AllowWhiteSpaces;
        if (System.Text.RegularExpressions.Regex.IsMatch(s, @"^\d{1,2}:\d{1,2}(:\d{1,2}(\.\d+)?)?$") && TimeSpan.TryParse(s, Inv, out var ts))
            return new DateTime(1900, 1, 1) + ts;
        if (style is 3 or 103 or 4 or 104 or 5 or 105 && DateTime.TryParseExact(s, DFirst, Inv, ds, out var r0)) return r0;
        if (DateTime.TryParseExact(s, YFirst, Inv, ds, out var r1)) return r1;
        if (DateTime.TryParseExact(s, MFirst, Inv, ds, out var r2)) return r2;
        if (DateTime.TryParse(s, Inv, ds, out var r3)) return r3;
        return null;
    }

    public static object Dt(object v) => Nul(v) ? null : DtText(ParseDt(v, -1) ?? throw Conversion());

    static string FormatDt(DateTime d, int style)
    {
        string F(string f) => d.ToString(f, Inv);
        string Def() => $"{F("MMM")} {d.Day,2} {d.Year} {(d.Hour % 12 == 0 ? 12 : d.Hour % 12),2}:{d.Minute:00}{(d.Hour < 12 ? "AM" : "PM")}";
        // Style 126 always shows milliseconds here; SQL Server leaves out the fraction of a
        // datetime whose milliseconds are 0.
        return style switch
        {
            1 => F("MM/dd/yy"), 101 => F("MM/dd/yyyy"), 2 => F("yy.MM.dd"), 102 => F("yyyy.MM.dd"), 3 => F("dd/MM/yy"),
            103 => F("dd/MM/yyyy"), 4 => F("dd.MM.yy"), 104 => F("dd.MM.yyyy"), 5 => F("dd-MM-yy"), 105 => F("dd-MM-yyyy"),
            6 => F("dd MMM yy"), 106 => F("dd MMM yyyy"), 7 => F("MMM dd, yy"), 107 => F("MMM dd, yyyy"), 8 or 108 or 24 => F("HH:mm:ss"),
            10 => F("MM-dd-yy"), 110 => F("MM-dd-yyyy"), 11 => F("yy/MM/dd"), 111 => F("yyyy/MM/dd"), 12 => F("yyMMdd"),
            112 => F("yyyyMMdd"), 20 or 120 => F("yyyy-MM-dd HH:mm:ss"), 21 or 25 or 121 => F("yyyy-MM-dd HH:mm:ss.fff"),
            23 => F("yyyy-MM-dd"), 126 or 127 => F("yyyy-MM-ddTHH:mm:ss.fff"),
            9 or 109 => $"{F("MMM")} {d.Day,2} {d.Year} {(d.Hour % 12 == 0 ? 12 : d.Hour % 12),2}:{d.Minute:00}:{d.Second:00}:{d.Millisecond:000}{(d.Hour < 12 ? "AM" : "PM")}",
            _ => Def()
        };
    }

    static bool LooksStoredDt(string s) => s.Length == 23 && s[4] == '-' && s[7] == '-' && s[10] == ' ' && s[13] == ':' && s[19] == '.';

    static string Part(string p) => p switch
    {
        "yy" or "yyyy" => "year", "qq" or "q" => "quarter", "mm" or "m" => "month", "dy" or "y" => "dayofyear",
        "dd" or "d" => "day", "wk" or "ww" => "week", "dw" => "weekday", "hh" => "hour", "mi" or "n" => "minute",
        "ss" or "s" => "second", "ms" => "millisecond", _ => p
    };

    /// <summary>
    /// A datepart name it does not know is taken as milliseconds here; SQL Server rejects an
    /// invalid datepart.
    /// </summary>
    static DateTime DateAdd(string p, long n, DateTime d) => Part(p) switch
    {
        "year" => d.AddYears((int)n), "quarter" => d.AddMonths((int)n * 3), "month" => d.AddMonths((int)n),
        "dayofyear" or "day" or "weekday" => d.AddDays(n), "week" => d.AddDays(7 * n), "hour" => d.AddHours(n),
        "minute" => d.AddMinutes(n), "second" => d.AddSeconds(n), _ => d.AddMilliseconds(n)
    };

    static long DateDiff(string p, DateTime a, DateTime b)
    {
        static long Trunc(DateTime d, long unit) => d.Ticks / unit;
        return Part(p) switch
        {
            "year" => b.Year - a.Year,
            "quarter" => (b.Year * 4 + (b.Month - 1) / 3) - (a.Year * 4 + (a.Month - 1) / 3),
            "month" => (b.Year * 12 + b.Month) - (a.Year * 12 + a.Month),
            "dayofyear" or "day" or "weekday" => (long)(b.Date - a.Date).TotalDays,
            "week" => (long)((b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).TotalDays / 7),
            "hour" => Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour),
            "minute" => Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute),
            "second" => Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond),
            _ => Trunc(b, TimeSpan.TicksPerMillisecond) - Trunc(a, TimeSpan.TicksPerMillisecond)
        };
    }

    static long DatePart(string p, DateTime d) => Part(p) switch
    {
        "year" => d.Year, "quarter" => (d.Month - 1) / 3 + 1, "month" => d.Month, "dayofyear" => d.DayOfYear, "day" => d.Day,
        "week" => (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1, "weekday" => (int)d.DayOfWeek + 1,
        "hour" => d.Hour, "minute" => d.Minute, "second" => d.Second, _ => d.Millisecond
    };

    static string DateName(string p, DateTime d) => Part(p) switch
    {
        "month" => d.ToString("MMMM", Inv), "weekday" => d.DayOfWeek.ToString(), _ => DatePart(p, d).ToString(Inv)
    };

    // ------------------------------------------------------------ conversions
    /// <summary>CONVERT/CAST to a SQL Server type; src tells the source expression's type ("dt", "dec2", "float", "str").</summary>
    public static object ConvertTo(string target, object v, object style, string src, bool tryConv)
    {
        if (Nul(v)) return null;
        var t = SqlType.Parse(target);
        int st = style is long l ? (int)l : -1;
        try
        {
            switch (t.Kind)
            {
                case K.Str:
                {
                    string s;
                    if (src == "dt" || (src == "" && v is string vs && LooksStoredDt(vs))) s = FormatDt(ParseDt(v, st) ?? throw Conversion(), st);
                    else if (src.StartsWith("dec") && int.TryParse(src.AsSpan(3), out int sc) && v is not string) s = ToDec(v).ToString("F" + sc, Inv);
                    else if (src == "float" && v is double fd) s = fd.ToString("G6", Inv);
                    else s = Text(v);
                    return t.Len > 0 && s.Length > t.Len ? s.Substring(0, t.Len) : s;
                }
                case K.DateTime: case K.Date:
                {
                    var d = ParseDt(v, st) ?? throw Conversion();
                    return DtText(t.Kind == K.Date ? d.Date : d);
                }
                case K.Dec:
                {
                    var m = Math.Round(ToDec(v), t.S, MidpointRounding.AwayFromZero);
                    if (Math.Abs(m) >= Pow10(t.P - t.S)) throw new SqlError("Arithmetic overflow error converting expression to data type numeric.", 8115);
                    return (double)m;
                }
                case K.Float: case K.Real: return v is string fs ? double.Parse(fs.Trim(), NumberStyles.Float, Inv) : Convert.ToDouble(v, Inv);
                case K.Bit: return Norm("bit", v, 0);
                case K.Bin: return v is byte[] ? v : Encoding.UTF8.GetBytes(Text(v));
                default:
                    if (v is string s2)
                    {
                        s2 = s2.Trim();
                        if (s2.Length == 0) return 0L;
                        if (long.TryParse(s2, NumberStyles.AllowLeadingSign, Inv, out var n)) return n;
                        throw new SqlError($"Conversion failed when converting the varchar value '{s2}' to data type {t}.", 245);
                    }
                    // There is no range check for the integer type, so 3000000000 converts to int
                    // here, where SQL Server raises an arithmetic overflow.
                    return v is double dd ? (long)Math.Truncate(dd) : Convert.ToInt64(v, Inv);
            }
        }
        catch (Exception e) when (tryConv || e is FormatException)
        {
            if (tryConv) return null;
            throw new SqlError($"Error converting data type varchar to {t}.", 8114);
        }
    }

    static decimal Pow10(int n) { decimal r = 1; for (int i = 0; i < n && i < 28; i++) r *= 10; return n >= 29 ? decimal.MaxValue : r; }

    public static decimal ToDec(object v) => v switch
    {
        long l => l, double d => (decimal)d, bool b => b ? 1 : 0,
        string s => decimal.TryParse(s.Trim(), NumberStyles.Float, Inv, out var m) ? m : throw new SqlError("Error converting data type varchar to numeric.", 8114),
        _ => Convert.ToDecimal(v, Inv)
    };

    /// <summary>Normalises a value stored into a typed column (called by the tables' triggers).</summary>
    public static object Norm(string kind, object v, long scale)
    {
        if (Nul(v)) return null;
        switch (kind)
        {
            case "dt": return Dt(v);
            case "bit":
                if (v is string s)
                {
                    s = s.Trim();
                    if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L;
                    if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L;
                    if (!decimal.TryParse(s, NumberStyles.Float, Inv, out var m)) throw new SqlError($"Conversion failed when converting the varchar value '{s}' to data type bit.", 245);
                    return m != 0 ? 1L : 0L;
                }
                return Convert.ToDouble(v, Inv) != 0 ? 1L : 0L;
            case "int":
                if (v is string si)
                {
                    si = si.Trim();
                    if (si.Length == 0) return 0L;
                    // Any non-empty string is rejected, so '12' fails here, whereas SQL Server
                    // stores it in an int column as 12.
                    throw new SqlError($"Conversion failed when converting the varchar value '{si}' to data type int.", 245);
                }
                return v is double d ? (long)Math.Truncate(d) : v;
            case "dec":
                return (double)Math.Round(ToDec(v), (int)scale, MidpointRounding.AwayFromZero);
            default:
                if (v is string sf && !double.TryParse(sf, NumberStyles.Float, Inv, out _)) throw new SqlError("Error converting data type varchar to float.", 8114);
                return Num(v);
        }
    }

    /// <summary>'+' whose operand types are not known when translating: numbers add, strings concatenate.</summary>
    static object Add(object a, object b)
    {
        if (Nul(a) || Nul(b)) return null;
        if (a is string sa && b is string sb) return sa + sb;
        if (a is string da && LooksStoredDt(da) && b is long or double) return DtText(ParseDt(da, -1).Value.AddDays(Num(b)));
        if (a is long x && b is long y) return x + y;
        if (a is byte[] || b is byte[]) return Text(a) + Text(b);
        double r;
        // Both sides are parsed as numbers, so '1.5' + 1 gives 2.5 here; SQL Server converts the
        // string to int and fails.
        try { r = Num(a) + Num(b); }
        catch (FormatException) { throw new SqlError($"Conversion failed when converting the varchar value '{(a is string ? a : b)}' to data type int.", 245); }
        return a is not double && b is not double && r == Math.Floor(r) && Math.Abs(r) < 9e15 ? (long)r : r;
    }

    static string Substring(string s, long start, long len)
    {
        if (len < 0) throw new SqlError("Invalid length parameter passed to the substring function.", 537);
        long from = Math.Max(start, 1), to = Math.Min(start + len, s.Length + 1);
        return to <= from ? "" : s.Substring((int)from - 1, (int)(to - from));
    }

    static string Right(string s, long n) => n <= 0 ? "" : n >= s.Length ? s : s.Substring(s.Length - (int)n);

    static string Stuff(string s, int start, int len, string ins) =>
        start < 1 || start > s.Length || len < 0 ? null : s.Substring(0, start - 1) + ins + (start - 1 + len < s.Length ? s.Substring(start - 1 + len) : "");

    static string Str(double v, int len, int dec)
    {
        string s = Math.Round(v, Math.Clamp(dec, 0, 16), MidpointRounding.AwayFromZero).ToString("F" + Math.Clamp(dec, 0, 16), Inv);
        return s.Length > len ? new string('*', len) : s.PadLeft(len);
    }

    static object Round(object v, int n, bool trunc)
    {
        decimal m = ToDec(v), f = n >= 0 ? 1 : Pow10(-n);
        decimal r = n >= 0
            ? (trunc ? Math.Truncate(m * Pow10(n)) / Pow10(n) : Math.Round(m, Math.Min(n, 28), MidpointRounding.AwayFromZero))
            : (trunc ? Math.Truncate(m / f) : Math.Round(m / f, MidpointRounding.AwayFromZero)) * f;
        return v is long ? (object)(long)r : (double)r;
    }
}
