// Stand-in for Microsoft SQL Server (TDS) running on SQLite: one client session. Runs the
// statements of a batch on the SQLite file of the current database and types the results as
// SQL Server would (int, bigint, decimal(p,s), float, bit, datetime, nvarchar, varbinary).
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

/// <summary>What one statement gives back: a result set, or a row count.</summary>
sealed class Result
{
    public List<(string Name, SqlType Type)> Cols;
    public List<object[]> Rows;
    public long Count = -1;
    public byte CurCmd;      // TDS DONE CurCmd: 0xC1 select, 0xC3 insert, 0xC4 delete, 0xC5 update
    public string NewDb;     // set by USE
}

sealed class Session : IDisposable
{
    readonly string dataDir;
    public string Db;
    public object LastIdentity;
    public int TranCount;
    public bool NoCount, CreateMode;
    SqliteConnection conn;
    sqlite3 H => conn.Handle;
    Catalog cat; long verMain = -1, verTemp = -1;

    public Session(string dataDir) { this.dataDir = dataDir; }

    public static string DbPath(string dir, string name)
    {
        if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.Length == 0) throw new SqlError($"Cannot open database \"{name}\" requested by the login.", 4060);
        var hit = Directory.EnumerateFiles(dir, "*.db").FirstOrDefault(f => Path.GetFileNameWithoutExtension(f).Equals(name, StringComparison.OrdinalIgnoreCase));
        return hit ?? Path.Combine(dir, name + ".db");
    }

    public static SqliteConnection OpenFile(string path)
    {
        var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString());
        c.Open();
        // Lock waits give up after 30 seconds with SQLite's busy error, whereas SQL Server's
        // default lock timeout waits indefinitely.
        raw.sqlite3_busy_timeout(c.Handle, 30000);
        Sql.Rows(c.Handle, "PRAGMA journal_mode=WAL");
        return c;
    }

    /// <summary>Opens the database file (a missing one only while creating, or master) and makes it current.</summary>
    public void Use(string name)
    {
        var path = DbPath(dataDir, name);
        // A missing master is opened as a new empty SQLite file, so it holds none of the system
        // tables that SQL Server keeps in master.
        if (!CreateMode && !File.Exists(path) && !name.Equals("master", StringComparison.OrdinalIgnoreCase))
            throw new SqlError($"Database '{name}' does not exist. Make sure that the name is entered correctly.", 911);
        var c = OpenFile(path);
        Fn.Register(c, this);
        conn?.Dispose();
        conn = c; Db = Path.GetFileNameWithoutExtension(path); cat = null; verMain = verTemp = -1; TranCount = 0;
    }

    /// <summary>sp_reset_connection: back to the login database, temp tables and open transaction dropped.</summary>
    public void Reset(string loginDb)
    {
        if (TranCount > 0) { TryExec("ROLLBACK"); TranCount = 0; }
        foreach (var r in Sql.Rows(H, "SELECT name FROM sqlite_temp_master WHERE type='table'")) TryExec("DROP TABLE temp." + Sql.Q((string)r[0]));
        if (!string.Equals(Db, loginDb, StringComparison.OrdinalIgnoreCase)) Use(loginDb);
        // Of the session settings only NOCOUNT is restored, whereas SQL Server's
        // sp_reset_connection also resets the other SET options.
        NoCount = false;
    }

    void TryExec(string sql) { try { Exec(sql); } catch (SqlError) { } }
    void Exec(string sql)
    {
        if (raw.sqlite3_exec(H, sql, null, null, out var err) != raw.SQLITE_OK) throw Map(err ?? raw.sqlite3_errmsg(H).utf8_to_string());
    }

    public void Dispose() { if (conn != null && TranCount > 0) TryExec("ROLLBACK"); conn?.Dispose(); conn = null; }

    Catalog Cat()
    {
        long m = (long)Sql.Rows(H, "PRAGMA schema_version")[0][0], t = (long)Sql.Rows(H, "PRAGMA temp.schema_version")[0][0];
        if (cat == null || m != verMain || t != verTemp) { cat = Catalog.Load(H); verMain = m; verTemp = t; }
        return cat;
    }

    /// <summary>Runs a batch; each statement's result goes to sink. Throws SqlError at the first error.</summary>
    public void Run(string batch, IDictionary<string, (SqlType Type, object Value)> ps, Action<Result> sink)
    {
        ps ??= new Dictionary<string, (SqlType, object)>();
        var types = new Dictionary<string, SqlType>(StringComparer.OrdinalIgnoreCase);
        foreach (var p in ps) types[p.Key] = p.Value.Type;
        RunList(Translator.Split(Translator.Tokenize(batch)), ps, types, sink);
    }

    void RunList(List<List<Node>> stmts, IDictionary<string, (SqlType Type, object Value)> ps, Dictionary<string, SqlType> types, Action<Result> sink)
    {
        bool skip = false, lastIf = false;
        foreach (var s in stmts)
        {
            if (skip) { skip = false; continue; }
            var st = new Translator(Cat(), types).Translate(s);
            try
            {
                if (st.Kind == "ELSE") { skip = lastIf; continue; }
                if (st.Kind == "BLOCK") { RunList(Translator.Split(st.Body), ps, types, sink); continue; }
                skip = RunOne(st, ps, sink);
                if (st.Kind == "IF") lastIf = !skip;
            }
            catch (SqlError) { throw; }
            catch (Exception e) { throw new SqlError(e.Message, 50000); }
        }
    }

    bool RunOne(Stmt st, IDictionary<string, (SqlType Type, object Value)> ps, Action<Result> sink)
    {
        switch (st.Kind)
        {
            case "QUERY":
            {
                var r = Query(st.Sql, ps, st.Aliases);
                if (st.Into == null) { r.CurCmd = 0xC1; sink(r); return false; }
                var cols = r.Cols.Select((c, i) => Sql.Q(c.Name.Length > 0 ? c.Name : "Column" + (i + 1)) + " " + c.Type.Decl);
                Exec($"CREATE {(st.Temp ? "TEMP " : "")}TABLE {Sql.Q(st.Into)} ({string.Join(", ", cols)})");
                var ins = Sql.Prepare(H, $"INSERT INTO {Sql.Q(st.Into)} VALUES ({string.Join(",", r.Cols.Select(_ => "?"))})");
                try
                {
                    foreach (var row in r.Rows)
                    {
                        raw.sqlite3_reset(ins);
                        for (int i = 0; i < row.Length; i++) Sql.Bind(ins, i + 1, row[i]);
                        if (raw.sqlite3_step(ins) != raw.SQLITE_DONE) throw Map(raw.sqlite3_errmsg(H).utf8_to_string());
                    }
                }
                finally { raw.sqlite3_finalize(ins); }
                sink(new Result { Count = r.Rows.Count, CurCmd = 0xC1 });
                return false;
            }
            case "DML":
            {
                long n = Step(st.Sql, ps);
                foreach (var m in st.More) Exec(m);
                if (st.Target != null && n > 0 && Cat().IdentityTables.Contains(st.Target)) LastIdentity = raw.sqlite3_last_insert_rowid(H);
                string w = st.Sql.Substring(0, 6).ToUpperInvariant();
                sink(new Result { Count = n, CurCmd = (byte)(w == "INSERT" ? 0xC3 : w == "DELETE" ? 0xC4 : 0xC5) });
                return false;
            }
            case "DDL":
                Exec(st.Sql);
                foreach (var m in st.More) Exec(m);
                if (st.Target != null && st.Sql.StartsWith("CREATE") && st.Seed != 1 && st.Sql.Contains("AUTOINCREMENT"))
                    Sql.Rows(H, "INSERT INTO sqlite_sequence(name, seq) VALUES (?, ?)", st.Target, (long)st.Seed - 1);
                if (st.Target != null) Triggers(st.Target, st.Temp);
                sink(new Result());
                return false;
            case "DEFAULT":
                SetDefault(st.Target, st.Path, st.Sql);
                sink(new Result());
                return false;
            case "USE":
                if (CreateMode) { sink(new Result()); return false; }
                Use(st.Target);
                sink(new Result { NewDb = Db });
                return false;
            case "CREATEDB":
                if (!CreateMode) { var p = DbPath(dataDir, st.Target); if (File.Exists(p)) throw new SqlError($"Database '{st.Target}' already exists. Choose a different database name.", 1801); OpenFile(p).Dispose(); }
                sink(new Result());
                return false;
            case "NOP":
                if (st.Sql == "NOCOUNT ON") NoCount = true; else if (st.Sql == "NOCOUNT OFF") NoCount = false;
                sink(new Result());
                return false;
            case "BEGIN":
                // BEGIN IMMEDIATE takes SQLite's write lock on the whole database file at once, so
                // other sessions' writes wait from the outermost BEGIN until its COMMIT, unlike
                // SQL Server's row and page locks.
                if (TranCount++ == 0) Exec("BEGIN IMMEDIATE");
                sink(new Result()); return false;
            case "COMMIT":
                if (TranCount == 0) throw new SqlError("The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.", 3902);
                if (--TranCount == 0) Exec("COMMIT");
                sink(new Result()); return false;
            case "ROLLBACK":
                if (TranCount == 0) throw new SqlError("The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.", 3903);
                TranCount = 0; Exec("ROLLBACK");
                sink(new Result()); return false;
            case "IF":
            {
                var r = Query(st.Sql, ps, st.Aliases);
                sink(new Result());
                return !(r.Rows.Count > 0 && r.Rows[0][0] is int v && v == 1);
            }
            case "BACKUP":
            {
                // The drive letter is stripped and backslashes become slashes, so a Windows path
                // such as C:\Backups\x.bak becomes /Backups/x.bak.
                string path = Regex.Replace(st.Path.Replace('\\', '/'), "^[A-Za-z]:", "");
                var dir = Path.GetDirectoryName(Path.GetFullPath(path));
                Directory.CreateDirectory(dir);
                // An existing file is always replaced, and the copy is a SQLite database made by
                // VACUUM INTO rather than SQL Server's backup format; SQL Server by default
                // appends to an existing backup file unless WITH INIT or FORMAT is given.
                File.Delete(path);
                if (st.Target.Equals(Db, StringComparison.OrdinalIgnoreCase)) Sql.Rows(H, "VACUUM INTO ?", path);
                else
                {
                    var src = DbPath(dataDir, st.Target);
                    if (!File.Exists(src)) throw new SqlError($"Could not locate entry in sysdatabases for database '{st.Target}'.", 911);
                    using var c = OpenFile(src);
                    Sql.Rows(c.Handle, "VACUUM INTO ?", path);
                }
                sink(new Result());
                return false;
            }
        }
        throw new SqlError("Unsupported statement.", 102);
    }

    /// <summary>Per table: triggers that store values the way SQL Server's column types do
    /// (datetime as 'yyyy-MM-dd HH:mm:ss.fff', bit as 0/1, '' into int as 0, decimals rounded).</summary>
    void Triggers(string table, bool temp)
    {
        string q = Sql.Q(table), tmp = temp ? "TEMP " : "";
        Exec($"DROP TRIGGER IF EXISTS {Sql.Q("__norm_i_" + table)}; DROP TRIGGER IF EXISTS {Sql.Q("__norm_u_" + table)}");
        var conds = new List<string>(); var sets = new List<string>(); var names = new List<string>();
        foreach (var col in Sql.Rows(H, "SELECT name, type, pk FROM pragma_table_info(?)", table))
        {
            string name = (string)col[0], decl = col[1] as string ?? "";
            var t = SqlType.Parse(decl);
            if (t == null || decl == "INTEGER") continue; // INTEGER: the IDENTITY column (SQLite's rowid)
            string c = Sql.Q(name), nc = "NEW." + c;
            (string cond, string set) = t.Kind switch
            {
                K.DateTime or K.Date => ($"{nc} IS NOT NULL AND (typeof({nc})<>'text' OR {nc} NOT GLOB '[0-9][0-9][0-9][0-9]-[0-9][0-9]-[0-9][0-9] [0-9][0-9]:[0-9][0-9]:[0-9][0-9].[0-9][0-9][0-9]')", "tsql_norm('dt', " + c + ")"),
                K.Bit => ($"{nc} IS NOT NULL AND ({nc} NOT IN (0,1) OR typeof({nc})<>'integer')", "tsql_norm('bit', " + c + ")"),
                K.Int or K.BigInt or K.SmallInt or K.TinyInt => ($"typeof({nc}) NOT IN ('integer','null')", "tsql_norm('int', " + c + ")"),
                K.Dec => ($"typeof({nc}) NOT IN ('real','null') OR {nc} <> round({nc}, {t.S})", $"tsql_norm('dec', {c}, {t.S})"),
                K.Float or K.Real => ($"typeof({nc}) NOT IN ('real','integer','null')", "tsql_norm('float', " + c + ")"),
                _ => (null, null)
            };
            if (cond == null) continue;
            conds.Add("(" + cond + ")"); sets.Add(c + " = " + set); names.Add(c);
        }
        if (conds.Count == 0) return;
        string when = string.Join(" OR ", conds), body = $"BEGIN UPDATE {q} SET {string.Join(", ", sets)} WHERE rowid = NEW.rowid; END";
        Exec($"CREATE {tmp}TRIGGER {Sql.Q("__norm_i_" + table)} AFTER INSERT ON {q} WHEN {when} {body}");
        Exec($"CREATE {tmp}TRIGGER {Sql.Q("__norm_u_" + table)} AFTER UPDATE OF {string.Join(", ", names)} ON {q} WHEN {when} {body}");
    }

    /// <summary>ALTER TABLE t ADD DEFAULT (expr) FOR col: rewrites the column's DEFAULT in the stored
    /// CREATE TABLE text (SQLite's documented way for changes that keep the file format).</summary>
    void SetDefault(string table, string col, string expr)
    {
        var rows = Sql.Rows(H, "SELECT sql, type FROM sqlite_master WHERE name = ? COLLATE NOCASE AND type = 'table'", table);
        if (rows.Count == 0) throw new SqlError($"Cannot find the object \"{table}\" because it does not exist or you do not have permissions.", 4902);
        var toks = Translator.Tokenize((string)rows[0][0]);
        var body = toks.First(t => t.K == T.Group);
        var defs = Translator.SplitComma(body.Kids, 0, body.Kids.Count);
        var def = defs.FirstOrDefault(d => d.Count > 0 && d[0].V.Equals(col, StringComparison.OrdinalIgnoreCase))
            ?? throw new SqlError($"Invalid column name '{col}'.", 207);
        int at = def.FindIndex(x => x.Is("DEFAULT"));
        if (at >= 0) def.RemoveRange(at, 2);
        // The default is written straight into the column definition without a constraint name,
        // unlike SQL Server, which creates a named default constraint object.
        def.Add(new Node { K = T.Word, V = "DEFAULT (" + expr + ")" });
        body.Kids = defs.SelectMany((d, k) => k == 0 ? d : d.Prepend(new Node { K = T.Op, V = "," })).ToList();
        long v = (long)Sql.Rows(H, "PRAGMA schema_version")[0][0];
        Exec("PRAGMA writable_schema=ON");
        try
        {
            Sql.Rows(H, "UPDATE sqlite_master SET sql = ? WHERE name = ? COLLATE NOCASE AND type = 'table'", Translator.Render(toks), table);
            Exec($"PRAGMA schema_version={v + 1}");
        }
        finally { Exec("PRAGMA writable_schema=OFF"); }
    }

    sqlite3_stmt PrepareBound(string sql, IDictionary<string, (SqlType Type, object Value)> ps)
    {
        try
        {
            var st = Sql.Prepare(H, sql);
            int n = raw.sqlite3_bind_parameter_count(st);
            for (int i = 1; i <= n; i++)
            {
                string name = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
                var hit = ps.FirstOrDefault(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase));
                if (hit.Key == null) { raw.sqlite3_finalize(st); throw new SqlError($"Must declare the scalar variable \"{name}\".", 137); }
                Sql.Bind(st, i, hit.Value.Value);
            }
            return st;
        }
        catch (SqlError e) { throw Map(e.Message, e.Number); }
    }

    long Step(string sql, IDictionary<string, (SqlType Type, object Value)> ps)
    {
        var st = PrepareBound(sql, ps);
        try
        {
            int rc;
            while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW) { }
            if (rc != raw.SQLITE_DONE) throw Map(raw.sqlite3_errmsg(H).utf8_to_string());
            return raw.sqlite3_changes(H);
        }
        finally { raw.sqlite3_finalize(st); }
    }

    Result Query(string sql, IDictionary<string, (SqlType Type, object Value)> ps, Dictionary<string, SqlType> aliases)
    {
        var st = PrepareBound(sql, ps);
        try
        {
            int n = raw.sqlite3_column_count(st), rc;
            var names = new string[n]; var decl = new string[n];
            for (int i = 0; i < n; i++) { names[i] = raw.sqlite3_column_name(st, i).utf8_to_string(); decl[i] = raw.sqlite3_column_decltype(st, i).utf8_to_string(); }
            var rows = new List<object[]>();
            while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
            {
                var r = new object[n];
                for (int i = 0; i < n; i++) r[i] = Sql.Value(st, i);
                rows.Add(r);
            }
            if (rc != raw.SQLITE_DONE) throw Map(raw.sqlite3_errmsg(H).utf8_to_string());
            var res = new Result { Rows = rows, Cols = new() };
            for (int i = 0; i < n; i++)
            {
                var t = SqlType.Parse(decl[i]);
                if (t == null && aliases.TryGetValue(names[i], out t) && !Fits(rows, i, t)) t = null;
                // Columns with no declared type are typed from the values returned rather than
                // from the expression as SQL Server does: for example, an empty or all-null column
                // comes out as int, and real values come out as decimal(38, s).
                t ??= Infer(rows, i);
                res.Cols.Add((Regex.IsMatch(names[i], @"^__c\d+$") ? "" : names[i], t));
                foreach (var r in rows) r[i] = Coerce(r[i], t);
            }
            return res;
        }
        finally { raw.sqlite3_finalize(st); }
    }

    /// <summary>Whether the values of a column can be given as type t.</summary>
    static bool Fits(List<object[]> rows, int i, SqlType t) => rows.All(r => r[i] switch
    {
        null => true,
        string s => t.IsStr || (t.IsDate ? Fn.ParseDt(s, -1) != null : t.IsNum && decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out _)),
        byte[] => t.Kind is K.Bin or K.Str,
        _ => !t.IsDate && t.Kind != K.Bin
    });

    /// <summary>Type of a result column nobody declared, from its values.</summary>
    static SqlType Infer(List<object[]> rows, int i)
    {
        bool text = false, real = false, blob = false, dates = true, big = false; int scale = 0;
        foreach (var r in rows)
            switch (r[i])
            {
                case string s: text = true; dates &= s.Length == 23 && Fn.ParseDt(s, -1) != null; break;
                case double d: real = true; scale = Math.Max(scale, Math.Min(10, (int)(((decimal)d).Scale))); break;
                case long l: big |= l is > int.MaxValue or < int.MinValue; break;
                case byte[]: blob = true; break;
            }
        if (blob) return SqlType.Bin;
        if (text) return dates ? SqlType.DateTime : SqlType.Str;
        if (real) return new SqlType(K.Dec, 38, scale);
        return big ? SqlType.BigInt : SqlType.Int;
    }

    static object Coerce(object v, SqlType t)
    {
        if (v == null) return null;
        try
        {
            switch (t.Kind)
            {
                case K.Int: return checked((int)Whole(v));
                case K.BigInt: return Whole(v);
                case K.SmallInt: return checked((short)Whole(v));
                case K.TinyInt: return checked((byte)Whole(v));
                case K.Bit: return v is string s ? (bool)(s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase)) : Convert.ToDouble(v) != 0;
                case K.Dec:
                {
                    var m = Math.Round(Fn.ToDec(v), t.S, MidpointRounding.AwayFromZero);
                    return m + new decimal(0, 0, 0, false, (byte)Math.Min(t.S, 28));
                }
                case K.Float: return Fn.Num(v);
                case K.Real: return (float)Fn.Num(v);
                case K.DateTime: case K.Date: return Fn.ParseDt(v, -1) ?? throw new SqlError("Conversion failed when converting date and/or time from character string.", 241);
                // Text becomes UTF-8 bytes, so 'a' gives 0x61, whereas SQL Server converts
                // nvarchar to varbinary as UTF-16 and gives 0x6100.
                case K.Bin: return v is byte[] ? v : System.Text.Encoding.UTF8.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                default: return Fn.Text(v);
            }
        }
        catch (OverflowException) { throw new SqlError($"Arithmetic overflow error converting expression to data type {t}.", 8115); }
    }

    static long Whole(object v) => v switch
    {
        long l => l, double d => (long)Math.Truncate(d),
        string s => (long)Math.Truncate(Fn.ToDec(s)), _ => Convert.ToInt64(v)
    };

    /// <summary>SQLite's messages in SQL Server's words and numbers.</summary>
    public static SqlError Map(string m, int number = 0)
    {
        Match x;
        if ((x = Regex.Match(m, @"^no such table: (?:\w+\.)?(.+)$")).Success) return new($"Invalid object name '{x.Groups[1].Value}'.", 208);
        if ((x = Regex.Match(m, @"^no such column: (?:.*\.)?""?([^""]+)""?")).Success) return new($"Invalid column name '{x.Groups[1].Value}'.", 207);
        if ((x = Regex.Match(m, @"^ambiguous column name: (?:.*\.)?(\S+)$")).Success) return new($"Ambiguous column name '{x.Groups[1].Value}'.", 209);
        if (m.StartsWith("Error converting data type")) return new(m, 8114);
        if (m.StartsWith("Conversion failed when converting date")) return new(m, 241);
        if (m.StartsWith("Conversion failed")) return new(m, 245);
        if (m.StartsWith("Arithmetic overflow")) return new(m, 8115);
        // Every unique violation is reported as 2627 with a dbo. prefix, whereas SQL Server gives
        // 2601 for a unique index that is not a constraint.
        if ((x = Regex.Match(m, @"^UNIQUE constraint failed: (\S+?)\.")).Success) return new($"Violation of PRIMARY KEY or UNIQUE KEY constraint. Cannot insert duplicate key in object 'dbo.{x.Groups[1].Value}'.", 2627);
        if ((x = Regex.Match(m, @"^NOT NULL constraint failed: (\S+?)\.(\S+)")).Success) return new($"Cannot insert the value NULL into column '{x.Groups[2].Value}', table '{x.Groups[1].Value}'; column does not allow nulls. INSERT fails.", 515);
        if ((x = Regex.Match(m, "^near \"(.*)\": syntax error")).Success) return new($"Incorrect syntax near '{x.Groups[1].Value}'.", 102);
        if ((x = Regex.Match(m, @"^table (?:""?)(\S+?)""? already exists")).Success) return new($"There is already an object named '{x.Groups[1].Value}' in the database.", 2714);
        return new(m, number != 0 ? number : 50000);
    }
}
