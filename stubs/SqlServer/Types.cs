// Stand-in for Microsoft SQL Server (TDS) running on SQLite: SQL Server data types and the
// column catalogue that the T-SQL translator and the result typing read.
using System.Globalization;
using SQLitePCL;

enum K { TinyInt, SmallInt, Int, BigInt, Bit, Dec, Real, Float, DateTime, Date, Str, Bin }

sealed record SqlType(K Kind, int P = 0, int S = 0, int Len = 0)
{
    public static readonly SqlType Int = new(K.Int), BigInt = new(K.BigInt), Bit = new(K.Bit), Float = new(K.Float),
        DateTime = new(K.DateTime), Str = new(K.Str, Len: 4000), Bin = new(K.Bin), Identity = new(K.Dec, 38, 0);
    public bool IsStr => Kind == K.Str;
    public bool IsDate => Kind is K.DateTime or K.Date;
    public bool IsIntegral => Kind is K.TinyInt or K.SmallInt or K.Int or K.BigInt or K.Bit;
    public bool IsNum => Kind <= K.Float;

    /// <summary>Parses a T-SQL type name such as "decimal(18,2)", "nvarchar(50)", "money";
    /// also the SQLite declared types this server writes ("real_decimal(18,2)", "INTEGER").</summary>
    public static SqlType Parse(string t)
    {
        if (string.IsNullOrWhiteSpace(t)) return null;
        t = t.Trim().ToLowerInvariant();
        if (t.StartsWith("real_")) t = t.Substring(5);
        int p = t.IndexOf('(');
        string name = (p < 0 ? t : t.Substring(0, p)).Trim(), args = p < 0 ? "" : t.Substring(p + 1).TrimEnd(')', ' ');
        var a = args.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        int Arg(int i, int d) => a.Length > i && int.TryParse(a[i], out var v) ? v : (a.Length > i && a[i] == "max" ? -1 : d);
        switch (name)
        {
            case "tinyint": return new(K.TinyInt);
            case "smallint": return new(K.SmallInt);
            case "int": case "integer": return Int;
            case "bigint": return BigInt;
            case "bit": return Bit;
            case "decimal": case "numeric": case "dec": return new(K.Dec, Arg(0, 18), Arg(1, 0));
            // money and smallmoney become decimal(19,4) and decimal(10,4) here, so arithmetic and
            // SUM over them are typed as decimal, while SQL Server keeps the money type for money
            // operands and for SUM over money.
            case "money": return new(K.Dec, 19, 4);
            case "smallmoney": return new(K.Dec, 10, 4);
            case "float": case "double": return Float;
            case "real": return new(K.Real);
            // datetime2, smalldatetime and datetimeoffset all become plain datetime here, so their
            // own precision, range and offset are lost; in SQL Server each is a distinct type.
            case "datetime": case "datetime2": case "smalldatetime": case "datetimeoffset": return DateTime;
            case "date": return new(K.Date);
            case "char": case "varchar": case "nchar": case "nvarchar": case "sysname":
                return new(K.Str, Len: Arg(0, 30));
            // time and uniqueidentifier are typed as unbounded strings in this stub, while SQL
            // Server has separate types for them with their own conversion and comparison rules.
            case "text": case "ntext": case "xml": case "uniqueidentifier": case "time": case "string":
                return new(K.Str, Len: -1);
            case "binary": case "varbinary": case "image": case "timestamp": case "rowversion": case "blob":
                return Bin;
        }
        return null;
    }

    /// <summary>Result type of "a op b" by SQL Server's rules (null when unknown).</summary>
    public static SqlType Arith(SqlType a, SqlType b, string op)
    {
        if (a == null || b == null) return null;
        if (a.IsStr && b.IsStr) return op == "+" ? Str : null;
        // Adding a number to or subtracting one from a date gives datetime here, while SQL Server
        // rejects arithmetic with the date type as an operand type clash.
        if (a.IsDate || b.IsDate) return op is "+" or "-" ? DateTime : null;
        if (a.IsStr) return b; if (b.IsStr) return a;
        if (a.Kind is K.Float or K.Real || b.Kind is K.Float or K.Real) return Float;
        if (a.Kind != K.Dec && b.Kind != K.Dec) return a.Kind >= b.Kind ? (a.Kind == K.Bit ? Int : a) : b;
        var (p1, s1) = Ps(a); var (p2, s2) = Ps(b); int p, s;
        switch (op)
        {
            case "*": p = p1 + p2 + 1; s = s1 + s2; break;
            case "/": s = Math.Max(6, s1 + p2 + 1); p = p1 - s1 + s2 + s; break;
            default: s = Math.Max(s1, s2); p = Math.Max(p1 - s1, p2 - s2) + s + 1; break;
        }
        if (p > 38) { int whole = p - s; s = Math.Max(Math.Min(s, 6), 38 - whole); if (s < 0) s = 0; p = 38; }
        return new(K.Dec, p, s);
    }

    static (int, int) Ps(SqlType t) => t.Kind switch
    {
        K.Dec => (t.P, t.S), K.BigInt => (19, 0), K.Int => (10, 0), K.SmallInt => (5, 0), K.TinyInt => (3, 0), _ => (1, 0)
    };

    /// <summary>Type of SUM/AVG over a column of this type.</summary>
    public SqlType Aggregate(bool avg) => Kind switch
    {
        K.Dec => new(K.Dec, 38, avg ? Math.Max(S, 6) : S),
        K.TinyInt or K.SmallInt or K.Bit => Int,
        K.Real => Float,
        _ => this
    };

    public override string ToString() => Kind switch
    {
        K.Dec => $"decimal({P},{S})", K.Str => Len < 0 ? "nvarchar(max)" : $"nvarchar({Len})",
        K.Bin => "varbinary(max)", _ => Kind.ToString().ToLowerInvariant()
    };

    /// <summary>SQLite declared type for a column of this type (keeps the T-SQL name readable;
    /// decimals get REAL affinity so that arithmetic on them is never integer arithmetic).</summary>
    public string Decl => Kind switch
    {
        K.Dec => $"real_decimal({P},{S})", K.Str => (Len < 0 ? "ntext" : $"nvarchar({Len})") + " COLLATE NOCASE",
        K.Bin => "varbinary", _ => ToString()
    };
}

/// <summary>Tables and column types of one SQLite connection (main + temp schema).</summary>
sealed class Catalog
{
    public readonly Dictionary<string, List<(string Name, SqlType Type)>> Tables = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, SqlType> Columns = new(StringComparer.OrdinalIgnoreCase);
    public readonly HashSet<string> IdentityTables = new(StringComparer.OrdinalIgnoreCase);

    public static Catalog Load(sqlite3 db)
    {
        var c = new Catalog();
        var names = Sql.Rows(db, "SELECT name, sql FROM sqlite_temp_master WHERE type IN ('table','view') UNION ALL " +
                                 "SELECT name, sql FROM sqlite_master WHERE type IN ('table','view')");
        foreach (var r in names)
        {
            string name = (string)r[0];
            if (name.StartsWith("sqlite_") || name.StartsWith("__")) continue;
            if (r[1] is string ddl && ddl.Contains("AUTOINCREMENT", StringComparison.OrdinalIgnoreCase)) c.IdentityTables.Add(name);
            var cols = new List<(string, SqlType)>();
            foreach (var col in Sql.Rows(db, "PRAGMA table_info(" + Sql.Q(name) + ")"))
            {
                var t = SqlType.Parse(col[2] as string);
                cols.Add(((string)col[1], t));
                if (t != null) c.Columns.TryAdd((string)col[1], t);
            }
            c.Tables.TryAdd(name, cols);
        }
        return c;
    }
}

/// <summary>Small helpers over the raw SQLite API.</summary>
static class Sql
{
    public static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
    public static string Lit(string s) => "'" + s.Replace("'", "''") + "'";

    public static sqlite3_stmt Prepare(sqlite3 db, string sql)
    {
        if (raw.sqlite3_prepare_v2(db, sql, out sqlite3_stmt st, out string _) != raw.SQLITE_OK)
            throw new SqlError(raw.sqlite3_errmsg(db).utf8_to_string());
        return st;
    }

    public static object Value(sqlite3_stmt st, int i) => raw.sqlite3_column_type(st, i) switch
    {
        raw.SQLITE_INTEGER => raw.sqlite3_column_int64(st, i),
        raw.SQLITE_FLOAT => raw.sqlite3_column_double(st, i),
        raw.SQLITE_TEXT => raw.sqlite3_column_text(st, i).utf8_to_string(),
        raw.SQLITE_BLOB => raw.sqlite3_column_blob(st, i).ToArray(),
        _ => null
    };

    public static void Bind(sqlite3_stmt st, int i, object v)
    {
        switch (v)
        {
            case null: case DBNull: raw.sqlite3_bind_null(st, i); break;
            case bool b: raw.sqlite3_bind_int64(st, i, b ? 1 : 0); break;
            case byte or short or int or long: raw.sqlite3_bind_int64(st, i, Convert.ToInt64(v)); break;
            case decimal or double or float: raw.sqlite3_bind_double(st, i, Convert.ToDouble(v)); break;
            case DateTime d: raw.sqlite3_bind_text(st, i, Fn.DtText(d)); break;
            case byte[] b: raw.sqlite3_bind_blob(st, i, b); break;
            default: raw.sqlite3_bind_text(st, i, Convert.ToString(v, CultureInfo.InvariantCulture)); break;
        }
    }

    /// <summary>Runs one statement; returns its rows (empty for statements without rows).</summary>
    public static List<object[]> Rows(sqlite3 db, string sql, params object[] args)
    {
        var st = Prepare(db, sql);
        try
        {
            for (int i = 0; i < args.Length; i++) Bind(st, i + 1, args[i]);
            var rows = new List<object[]>();
            int rc, n = raw.sqlite3_column_count(st);
            while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
            {
                var r = new object[n];
                for (int i = 0; i < n; i++) r[i] = Value(st, i);
                rows.Add(r);
            }
            if (rc != raw.SQLITE_DONE) throw new SqlError(raw.sqlite3_errmsg(db).utf8_to_string());
            return rows;
        }
        finally { raw.sqlite3_finalize(st); }
    }
}

/// <summary>An error reported to the client as a TDS ERROR token.</summary>
sealed class SqlError : Exception
{
    public readonly int Number;
    public SqlError(string msg, int number = 0) : base(msg) { Number = number; }
}
