// Stand-in for Microsoft SQL Server (TDS) running on SQLite: tokenizer, batch splitter and the
// T-SQL -> SQLite translation (with the type inference that SQL Server's rules need: '+' on
// strings, CONVERT styles, decimal results, datetime comparisons).
using System.Text;

enum T { Word, Name, Str, Num, Var, Op, Group }

sealed class Node
{
    public T K; public string V; public List<Node> Kids;
    public bool Is(string w) => K == T.Word && string.Equals(V, w, StringComparison.OrdinalIgnoreCase);
    public bool IsOp(string o) => K == T.Op && V == o;
    public override string ToString() => K == T.Group ? "(...)" : V;
}

/// <summary>One translated statement.</summary>
sealed class Stmt
{
    public string Kind;          // QUERY, DML, USE, CREATEDB, NOP, BEGIN, COMMIT, ROLLBACK, DDL, DEFAULT, BACKUP, IF, ELSE, BLOCK
    public string Sql;           // SQLite text (QUERY, DML, DDL, IF condition as a SELECT)
    public List<string> More = new(); // further SQLite statements (DDL: ALTER TABLE ADD several columns)
    public string Target;        // INSERT/CREATE TABLE target; USE database; BACKUP database
    public string Into;          // SELECT ... INTO target
    public string Path;          // BACKUP ... TO DISK path
    public bool Temp;            // target is a #temp table
    public int Seed = 1;         // IDENTITY seed of CREATE TABLE
    public Dictionary<string, SqlType> Aliases;
    public List<Node> Body;      // BEGIN ... END block
}

sealed class Translator
{
    readonly Catalog cat;
    readonly IDictionary<string, SqlType> pars;
    // types of select-item names: "prev" from the last pass (inner queries come after the outer
    // select list, so names are resolved over several passes), "alias" being filled in this pass
    Dictionary<string, SqlType> prev = new(StringComparer.OrdinalIgnoreCase), alias;
    HashSet<string> conflicts;
    int misses;

    /// <summary>Records the type of a select item's name; a name given two types stays unknown.</summary>
    void SetAlias(string name, SqlType t)
    {
        if (conflicts.Contains(name)) return;
        if (alias.TryGetValue(name, out var old) && old != t) { alias.Remove(name); conflicts.Add(name); return; }
        alias[name] = t;
    }

    bool Lookup(string name, out SqlType t)
    {
        t = null;
        if (conflicts.Contains(name)) return true;
        return alias.TryGetValue(name, out t) || prev.TryGetValue(name, out t) || cat.Columns.TryGetValue(name, out t);
    }

    SqlType firstItem;   // type of the first select item of the last SELECT translated
    string into; bool hasInto;

    public Translator(Catalog cat, IDictionary<string, SqlType> pars) { this.cat = cat; this.pars = pars; }

    // ---------------------------------------------------------------- tokens
    public static List<Node> Tokenize(string s)
    {
        var stack = new Stack<List<Node>>(); var cur = new List<Node>();
        int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*')
            {
                int depth = 0;
                do
                {
                    if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { depth++; i += 2; }
                    else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { depth--; i += 2; }
                    else i++;
                } while (i < n && depth > 0);
                continue;
            }
            if (c == '(') { stack.Push(cur); var g = new Node { K = T.Group, Kids = new() }; cur.Add(g); cur = g.Kids; i++; continue; }
            if (c == ')')
            {
                if (stack.Count == 0) throw new SqlError("Incorrect syntax near ')'.", 102);
                cur = stack.Pop(); i++; continue;
            }
            if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
            {
                if (c != '\'') i++;
                var sb = new StringBuilder(); i++;
                while (true)
                {
                    if (i >= n) throw new SqlError("Unclosed quotation mark after the character string '" + sb + "'.", 105);
                    if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                    sb.Append(s[i++]);
                }
                cur.Add(new Node { K = T.Str, V = sb.ToString() }); continue;
            }
            if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"'; var sb = new StringBuilder(); i++;
                while (true)
                {
                    if (i >= n) throw new SqlError("Unclosed quotation mark.", 105);
                    if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
                    sb.Append(s[i++]);
                }
                cur.Add(new Node { K = T.Name, V = sb.ToString() }); continue;
            }
            if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                int st = i;
                if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                { i += 2; while (i < n && Uri.IsHexDigit(s[i])) i++; }
                else
                {
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+'))
                    { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                }
                cur.Add(new Node { K = T.Num, V = s.Substring(st, i - st) }); continue;
            }
            if (c == '@' || char.IsLetter(c) || c == '_' || c == '#' || c > 127)
            {
                int st = i++;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$' || s[i] == '@' || (s[i] > 127 && !char.IsWhiteSpace(s[i]) && !char.IsPunctuation(s[i])))) i++;
                string w = s.Substring(st, i - st);
                cur.Add(new Node { K = c == '@' ? T.Var : T.Word, V = w }); continue;
            }
            string op = i + 1 < n ? s.Substring(i, 2) : null;
            if (op is "<=" or ">=" or "<>" or "!=" or "!<" or "!>") { cur.Add(new Node { K = T.Op, V = op }); i += 2; continue; }
            cur.Add(new Node { K = T.Op, V = c.ToString() }); i++;
        }
        if (stack.Count > 0) throw new SqlError("Incorrect syntax near '('.", 102);
        return cur;
    }

    static readonly HashSet<string> StmtStart = new(StringComparer.OrdinalIgnoreCase)
    { "SELECT", "INSERT", "UPDATE", "DELETE", "USE", "SET", "BEGIN", "COMMIT", "ROLLBACK", "CREATE", "DROP", "ALTER",
      "TRUNCATE", "BACKUP", "IF", "PRINT", "EXEC", "EXECUTE", "DECLARE", "GO" };

    /// <summary>Splits a batch into statements: on ';' and where a new statement keyword starts.</summary>
    public static List<List<Node>> Split(List<Node> ns)
    {
        var res = new List<List<Node>>(); var cur = new List<Node>();
        bool sawSelect = false, sawSet = false;
        void Flush() { if (cur.Count > 0) res.Add(cur); cur = new(); sawSelect = sawSet = false; }
        int caseDepth = 0;
        bool Tran(int k) => k < ns.Count && (ns[k].Is("TRAN") || ns[k].Is("TRANSACTION"));
        for (int i = 0; i < ns.Count; i++)
        {
            var n = ns[i]; var prev = i > 0 ? ns[i - 1] : null;
            if (n.IsOp(";")) { Flush(); continue; }
            if (n.Is("CASE")) caseDepth++;
            else if (n.Is("END") && caseDepth > 0) caseDepth--;
            else if (n.Is("ELSE") && caseDepth == 0) { Flush(); res.Add(new() { n }); continue; }
            else if (n.Is("BEGIN") && !Tran(i + 1))
            {   // BEGIN ... END block: one statement
                Flush();
                int depth = 0, j = i;
                for (; j < ns.Count; j++)
                {
                    if ((ns[j].Is("BEGIN") && !Tran(j + 1)) || ns[j].Is("CASE")) depth++;
                    else if (ns[j].Is("END") && --depth == 0) break;
                }
                if (j >= ns.Count) throw new SqlError("Incorrect syntax near 'BEGIN'.", 102);
                res.Add(ns.GetRange(i, j - i + 1)); i = j; continue;
            }
            if (n.K == T.Word && StmtStart.Contains(n.V) && cur.Count > 0)
            {
                string first = cur[0].V.ToUpperInvariant(), w = n.V.ToUpperInvariant();
                bool cont = prev != null && ((prev.Is("ON") && w is "DELETE" or "UPDATE") || (prev.Is("AS") && first == "CREATE"));
                if (w == "SELECT") cont |= prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT") || (first == "INSERT" && !sawSelect);
                if (w == "SET") cont |= first == "UPDATE" && !sawSet;
                if (!cont) Flush();
            }
            if (n.Is("SELECT") || n.Is("VALUES")) sawSelect = true;
            if (n.Is("SET")) sawSet = true;
            cur.Add(n);
        }
        Flush();
        return res;
    }

    // ---------------------------------------------------------------- statements
    public Stmt Translate(List<Node> s)
    {
        Stmt r = null;
        for (int pass = 0; pass < 6; pass++)
        {
            alias = new(StringComparer.OrdinalIgnoreCase); conflicts = new(StringComparer.OrdinalIgnoreCase); misses = 0;
            r = TranslateOnce(s);
            bool same = alias.Count == prev.Count && alias.All(a => prev.TryGetValue(a.Key, out var t) && t == a.Value);
            prev = alias;
            if (misses == 0 || same) break;
        }
        r.Aliases = alias;
        return r;
    }

    Stmt TranslateOnce(List<Node> s)
    {
        var st = new Stmt(); int n = s.Count; hasInto = false; into = null;
        string w = s[0].K == T.Word ? s[0].V.ToUpperInvariant() : "";
        string W(int i) => i < n && s[i].K == T.Word ? s[i].V.ToUpperInvariant() : "";
        switch (w)
        {
            case "SELECT":
                hasInto = true;
                st.Kind = "QUERY"; st.Sql = Block(s, 0, n, out _, true);
                if (into != null) { st.Into = into; st.Temp = into.StartsWith("#"); }
                return st;
            case "INSERT":
            {
                int i = W(1) == "INTO" ? 2 : 1;
                string t = ObjName(s, ref i);
                st.Kind = "DML"; st.Target = t;
                var sb = new StringBuilder("INSERT INTO " + Sql.Q(t));
                if (i < n && s[i].K == T.Group && !(s[i].Kids.Count > 0 && s[i].Kids[0].Is("SELECT")))
                {
                    sb.Append(" (" + string.Join(", ", s[i].Kids.Where(k => !k.IsOp(",")).Select(k => Sql.Q(k.V))) + ")"); i++;
                }
                st.Sql = sb + " " + Block(s, i, n, out _);
                return st;
            }
            case "UPDATE":
                st.Kind = "DML"; st.Sql = "UPDATE " + Block(s, 1, n, out _); return st;
            case "DELETE":
            {
                int i = W(1) == "FROM" ? 2 : 1;
                string t = ObjName(s, ref i);
                if (W(i) == "FROM") throw new SqlError("DELETE ... FROM ... JOIN is not supported by this server.", 102);
                st.Kind = "DML"; st.Sql = "DELETE FROM " + Sql.Q(t) + " " + Block(s, i, n, out _); return st;
            }
            case "TRUNCATE":
            {
                int i = 2; string t = ObjName(s, ref i);
                st.Kind = "DML"; st.Sql = "DELETE FROM " + Sql.Q(t); st.More.Add("DELETE FROM sqlite_sequence WHERE name=" + Sql.Lit(t));
                return st;
            }
            case "USE":
            {
                int i = 1; st.Kind = "USE"; st.Target = ObjName(s, ref i); return st;
            }
            // GO is taken here as a statement that does nothing, while SQL Server rejects it as a
            // syntax error because only client tools treat it as a batch separator. PRINT likewise
            // sends no informational message here, unlike SQL Server.
            case "SET": case "PRINT": case "DECLARE": case "GO":
                if (w == "DECLARE") throw new SqlError("DECLARE is not supported by this server.", 102);
                st.Kind = "NOP"; st.Sql = string.Join(" ", s.Skip(1).Take(2).Select(x => x.V)).ToUpperInvariant(); return st;
            case "BEGIN":
                st.Kind = W(1) is "TRAN" or "TRANSACTION" ? "BEGIN" : "BLOCK";
                if (st.Kind == "BLOCK") st.Body = s.GetRange(1, n - 2);
                return st;
            case "ELSE":
                st.Kind = "ELSE"; return st;
            case "COMMIT": case "ROLLBACK":
                st.Kind = w; return st;
            case "IF":
                st.Kind = "IF"; st.Sql = "SELECT CASE WHEN " + Block(s, 1, n, out _) + " THEN 1 ELSE 0 END"; return st;
            case "BACKUP":
            {
                int i = 2; st.Kind = "BACKUP"; st.Target = ObjName(s, ref i);
                var p = s.Skip(i).FirstOrDefault(x => x.K == T.Str) ?? throw new SqlError("Incorrect syntax near 'BACKUP'.", 102);
                st.Path = p.V; return st;
            }
            case "CREATE": return Create(s, st);
            case "DROP":
            {
                string what = W(1); int i = 2; bool ifExists = false;
                if (W(2) == "IF") { ifExists = true; i = 4; }
                st.Kind = "DDL";
                var names = new List<string>();
                while (i < n) { names.Add(ObjName(s, ref i)); if (i < n && s[i].Is("ON")) { i++; ObjName(s, ref i); } if (i < n && s[i].IsOp(",")) i++; else break; }
                // Dropping a database, procedure, function or trigger does nothing here and
                // reports success, whereas SQL Server removes the object or fails when it does not
                // exist.
                if (what is "DATABASE" or "PROCEDURE" or "PROC" or "FUNCTION" or "TRIGGER") { st.Kind = "NOP"; return st; }
                st.Sql = string.Join(";", names.Select(x => $"DROP {what} {(ifExists ? "IF EXISTS " : "")}{Sql.Q(x)}"));
                return st;
            }
            case "ALTER": return Alter(s, st);
            case "EXEC": case "EXECUTE":
                throw new SqlError("Could not find stored procedure '" + (n > 1 ? s[1].V : "") + "'.", 2812);
        }
        throw new SqlError("Incorrect syntax near '" + s[0].V + "'.", 102);
    }

    /// <summary>Reads a (multi-part) object name, returns its last part; [db].[dbo].[x], dbo.x, #x.</summary>
    static string ObjName(List<Node> s, ref int i)
    {
        string last = null;
        while (i < s.Count && (s[i].K is T.Word or T.Name || s[i].IsOp(".")))
        {
            if (s[i].K != T.Op) { if (last != null && !(i > 0 && s[i - 1].IsOp("."))) break; last = s[i].V; }
            i++;
        }
        return last ?? throw new SqlError("Incorrect syntax near '" + (i < s.Count ? s[i].V : "end of batch") + "'.", 102);
    }

    Stmt Create(List<Node> s, Stmt st)
    {
        int n = s.Count, i = 1;
        var words = new List<string>();
        while (i < n && s[i].K == T.Word && (s[i].Is("UNIQUE") || s[i].Is("CLUSTERED") || s[i].Is("NONCLUSTERED"))) { words.Add(s[i].V.ToUpperInvariant()); i++; }
        string what = i < n ? s[i].V.ToUpperInvariant() : ""; i++;
        st.Kind = "DDL";
        if (what == "TABLE")
        {
            string t = ObjName(s, ref i);
            if (i >= n || s[i].K != T.Group) throw new SqlError("Incorrect syntax near '" + t + "'.", 102);
            st.Target = t; st.Temp = t.StartsWith("#");
            st.Sql = $"CREATE {(st.Temp ? "TEMP " : "")}TABLE {Sql.Q(t)} ({TableBody(s[i].Kids, st)})";
            return st;
        }
        if (what == "INDEX")
        {
            string idx = ObjName(s, ref i); i++; // ON
            string t = ObjName(s, ref i);
            var cols = s[i].Kids.Where(k => k.K is T.Word or T.Name && !k.Is("ASC") && !k.Is("DESC")).Select(k => Sql.Q(k.V));
            // IF NOT EXISTS makes a repeated index name succeed silently, and CLUSTERED is
            // dropped. SQL Server raises an error for an index name already on the table.
            st.Sql = $"CREATE {(words.Contains("UNIQUE") ? "UNIQUE " : "")}INDEX IF NOT EXISTS {Sql.Q(idx)} ON {Sql.Q(t)} ({string.Join(", ", cols)})";
            return st;
        }
        if (what == "VIEW")
        {
            string v = ObjName(s, ref i);
            while (i < n && !s[i].Is("AS")) i++;
            st.Sql = $"CREATE VIEW {Sql.Q(v)} AS {Block(s, i + 1, n, out _)}";
            return st;
        }
        if (what == "DATABASE") { st.Kind = "CREATEDB"; st.Target = ObjName(s, ref i); return st; }
        throw new SqlError("CREATE " + what + " is not supported by this server.", 102);
    }

    static readonly HashSet<string> ConstraintWords = new(StringComparer.OrdinalIgnoreCase)
    { "CONSTRAINT", "PRIMARY", "UNIQUE", "FOREIGN", "CHECK", "INDEX" };

    string TableBody(List<Node> ks, Stmt st)
    {
        var defs = new List<string>(); string identityCol = null; var pks = new List<List<string>>(); var uniques = new List<List<string>>();
        foreach (var part in SplitComma(ks, 0, ks.Count))
        {
            var p = part; if (p.Count == 0) continue;
            if (p[0].K == T.Word && ConstraintWords.Contains(p[0].V))
            {
                int j = p[0].Is("CONSTRAINT") ? 2 : 0;
                var g = p.Skip(j).FirstOrDefault(x => x.K == T.Group);
                var cols = g?.Kids.Where(k => k.K is T.Word or T.Name && !k.Is("ASC") && !k.Is("DESC")).Select(k => k.V).ToList();
                if (j < p.Count && p[j].Is("PRIMARY") && cols != null) pks.Add(cols);
                else if (j < p.Count && p[j].Is("UNIQUE") && cols != null) uniques.Add(cols);
                // Table-level FOREIGN KEY, CHECK and INDEX definitions are dropped here, so they
                // are never enforced as they are on SQL Server.
                continue;
            }
            defs.Add(ColumnDef(p, st, ref identityCol, pks));
        }
        foreach (var pk in pks)
        {
            if (identityCol != null && pk.Count == 1 && pk[0].Equals(identityCol, StringComparison.OrdinalIgnoreCase)) continue;
            (identityCol != null ? uniques : null)?.Add(pk);
            if (identityCol == null) defs.Add("PRIMARY KEY (" + string.Join(", ", pk.Select(Sql.Q)) + ")");
        }
        foreach (var u in uniques) defs.Add("UNIQUE (" + string.Join(", ", u.Select(Sql.Q)) + ")");
        return string.Join(", ", defs);
    }

    string ColumnDef(List<Node> p, Stmt st, ref string identityCol, List<List<string>> pks)
    {
        string name = p[0].V; int i = 1;
        if (i < p.Count && p[i].Is("AS")) throw new SqlError("Computed columns are not supported by this server.", 102);
        var typeNodes = new List<Node>();
        if (i < p.Count && p[i].K is T.Word or T.Name && !IsColumnKeyword(p[i].V)) typeNodes.Add(p[i++]);
        if (i < p.Count && p[i].K == T.Group) typeNodes.Add(p[i++]);
        string typeText = TypeText(typeNodes);
        var type = SqlType.Parse(typeText) ?? throw new SqlError("Column, parameter, or variable #1: Cannot find data type " + typeText + ".", 2715);
        bool identity = false, notNull = false, pk = false, unique = false; string def = null;
        for (; i < p.Count; i++)
        {
            var x = p[i];
            // Only the seed of IDENTITY(seed, increment) is kept. The increment is ignored, so
            // values step by one, while SQL Server steps by the given increment.
            if (x.Is("IDENTITY")) { identity = true; if (i + 1 < p.Count && p[i + 1].K == T.Group) { var a = p[++i].Kids; if (a.Count > 0 && int.TryParse(a[0].V, out var seed)) st.Seed = seed; } }
            else if (x.Is("NOT") && i + 1 < p.Count && p[i + 1].Is("NULL")) { notNull = true; i++; }
            else if (x.Is("PRIMARY")) pk = true;
            else if (x.Is("UNIQUE")) unique = true;
            else if (x.Is("DEFAULT"))
            {
                int j = i + 1;
                var e = Expr(p, ref j, p.Count);
                def = e.Sql; i = j - 1;
            }
            else if (x.Is("CHECK") || x.Is("REFERENCES") || x.Is("COLLATE") || x.Is("CONSTRAINT")) { i++; if (x.Is("REFERENCES") && i + 1 < p.Count && p[i + 1].K == T.Group) i++; }
        }
        if (identity && identityCol == null && (type.IsIntegral || type.Kind == K.Dec && type.S == 0))
        {
            identityCol = name;
            return Sql.Q(name) + " INTEGER PRIMARY KEY AUTOINCREMENT";
        }
        if (pk) pks.Add(new List<string> { name });
        return Sql.Q(name) + " " + type.Decl + (notNull ? " NOT NULL" : "") + (unique ? " UNIQUE" : "") + (def != null ? " DEFAULT (" + def + ")" : "");
    }

    static bool IsColumnKeyword(string w) => w.ToUpperInvariant() is "IDENTITY" or "NOT" or "NULL" or "PRIMARY" or "UNIQUE" or "DEFAULT"
        or "CONSTRAINT" or "CHECK" or "REFERENCES" or "COLLATE" or "ROWGUIDCOL" or "SPARSE" or "FILESTREAM";

    Stmt Alter(List<Node> s, Stmt st)
    {
        int n = s.Count, i = 2;
        // ALTER on anything other than a table reports success with no effect, whereas SQL Server
        // applies the change.
        if (!s[1].Is("TABLE")) { st.Kind = "NOP"; return st; }
        string t = ObjName(s, ref i);
        st.Kind = "DDL"; st.Target = t;
        if (i < n && s[i].Is("ADD"))
        {   // ADD [CONSTRAINT name] DEFAULT (expr) FOR col
            int j = i + 1;
            if (j < n && s[j].Is("CONSTRAINT")) j += 2;
            if (j < n && s[j].Is("DEFAULT"))
            {
                j++;
                var e = Expr(s, ref j, n);
                if (j < n && s[j].Is("FOR")) { j++; st.Kind = "DEFAULT"; st.Path = ObjName(s, ref j); st.Sql = e.Sql; return st; }
            }
        }
        if (i < n && s[i].Is("ADD") && !(i + 1 < n && s[i + 1].K == T.Word && (ConstraintWords.Contains(s[i + 1].V) || s[i + 1].Is("DEFAULT"))))
        {
            string ident = null; var all = new List<string>();
            foreach (var part in SplitComma(s, i + 1, n)) all.Add($"ALTER TABLE {Sql.Q(t)} ADD COLUMN {ColumnDef(part, st, ref ident, new())}");
            st.Sql = all[0]; st.More.AddRange(all.Skip(1));
            return st;
        }
        if (i < n && s[i].Is("DROP") && i + 1 < n && s[i + 1].Is("COLUMN"))
        { int j = i + 2; st.Sql = $"ALTER TABLE {Sql.Q(t)} DROP COLUMN {Sql.Q(ObjName(s, ref j))}"; return st; }
        // constraints (keys, defaults, checks) added afterwards are not kept by this server
        if (s.Any(x => x.Is("PRIMARY") || x.Is("UNIQUE"))) Console.Error.WriteLine("warning: ignored " + string.Join(" ", s.Take(8).Select(x => x.V)) + " ...");
        // ALTER COLUMN and any other table change not handled above ends here as a statement that
        // does nothing, whereas SQL Server applies it.
        st.Kind = "NOP"; return st;
    }

    /// <summary>Text of tokens (SQLite syntax: names in double quotes).</summary>
    public static string Render(IEnumerable<Node> ns) => string.Join(" ", ns.Select(n => n.K switch
    {
        T.Group => "(" + Render(n.Kids) + ")", T.Name => Sql.Q(n.V), T.Str => Sql.Lit(n.V), _ => n.V
    }));

    public static List<List<Node>> SplitComma(List<Node> ks, int a, int b)
    {
        var res = new List<List<Node>> { new() };
        for (int i = a; i < b; i++) { if (ks[i].IsOp(",")) res.Add(new()); else res[^1].Add(ks[i]); }
        return res;
    }

    static string TypeText(List<Node> ns) =>
        string.Concat(ns.Where(x => !x.IsOp(".")).TakeLast(2).Select(x => x.K == T.Group ? "(" + string.Join("", x.Kids.Select(k => k.V)) + ")" : x.V));

    // ---------------------------------------------------------------- clauses
    static readonly HashSet<string> Keywords = new(StringComparer.OrdinalIgnoreCase)
    { "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "ON", "JOIN", "LEFT", "RIGHT", "INNER", "OUTER", "FULL", "CROSS",
      "GROUP", "ORDER", "BY", "HAVING", "AS", "ASC", "DESC", "UNION", "ALL", "EXCEPT", "INTERSECT", "DISTINCT", "TOP",
      "PERCENT", "TIES", "INTO", "VALUES", "SET", "UPDATE", "DELETE", "INSERT", "IS", "IN", "LIKE", "BETWEEN", "EXISTS",
      "WHEN", "THEN", "ELSE", "END", "ESCAPE", "OVER", "PARTITION", "WITH", "COLLATE", "DEFAULT", "ROWS", "RANGE",
      "UNBOUNDED", "PRECEDING", "FOLLOWING", "CURRENT", "ROW", "ANY", "SOME", "OUTPUT", "OFFSET", "FETCH", "NEXT", "ONLY" };

    static readonly HashSet<string> Hints = new(StringComparer.OrdinalIgnoreCase)
    { "NOLOCK", "READUNCOMMITTED", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "READPAST", "TABLOCK", "TABLOCKX", "PAGLOCK", "XLOCK", "NOWAIT", "INDEX" };

    static bool IsHints(Node g) => g.K == T.Group && g.Kids.Count > 0 && g.Kids.All(k => k.IsOp(",") || k.K == T.Group || (k.K == T.Word && Hints.Contains(k.V)));

    bool StartsOperand(List<Node> ns, int i) => ns[i].K switch
    {
        T.Num or T.Str or T.Var or T.Name or T.Group => true,
        T.Word => !Keywords.Contains(ns[i].V) || ns[i].Is("NULL") || ((ns[i].Is("LEFT") || ns[i].Is("RIGHT")) && i + 1 < ns.Count && ns[i + 1].K == T.Group),
        T.Op => ns[i].V is "-" or "+" or "~",
        _ => false
    };

    static bool IsCompare(Node n) => n.K == T.Op && n.V is "=" or "<" or ">" or "<=" or ">=" or "<>" or "!=" or "!<" or "!>";

    /// <summary>Translates ns[a..b) (a statement, or the inside of parentheses). single = the type when the
    /// range is one expression.</summary>
    string Block(List<Node> ns, int a, int b, out SqlType single, bool top = false)
    {
        var o = new List<string>(); int exprs = 0, others = 0; SqlType lastTy = null; int lastIdx = -1;
        string limit = null; SqlType betweenTy = null; int betweenLeft = 0, betweenIdx = -1; bool selectSeen = false;
        for (int i = a; i < b;)
        {
            var n = ns[i];
            if (n.Is("SELECT"))
            {
                o.Add("SELECT"); i++; others++;
                while (i < b)
                {
                    if (ns[i].Is("DISTINCT") || ns[i].Is("ALL")) { o.Add(ns[i].V.ToUpperInvariant()); i++; continue; }
                    if (ns[i].Is("TOP"))
                    {
                        var cnt = ns[i + 1]; i += 2;
                        string l = cnt.K == T.Group ? Block(cnt.Kids, 0, cnt.Kids.Count, out _) : cnt.V;
                        if (i < b && ns[i].Is("PERCENT")) i++; // TOP n PERCENT: all rows are returned
                        else limit = l;
                        // WITH TIES is dropped, so only the first n rows come back, whereas SQL
                        // Server also returns the rows that tie with the last one on the ORDER BY
                        // columns.
                        if (i < b && ns[i].Is("WITH") && i + 1 < b && ns[i + 1].Is("TIES")) i += 2;
                        continue;
                    }
                    break;
                }
                i = SelectList(ns, i, b, o, top && !selectSeen);
                selectSeen = true;
                continue;
            }
            if ((n.Is("UNION") || n.Is("EXCEPT") || n.Is("INTERSECT")) && limit != null) { o.Add("LIMIT " + limit); limit = null; }
            // Table hints are dropped, so NOLOCK, UPDLOCK and the like change no locking here as
            // they do on SQL Server.
            if (n.Is("WITH") && i + 1 < b && IsHints(ns[i + 1])) { i += 2; continue; }
            if (n.K == T.Group && IsHints(n)) { i++; continue; }
            // Any collation name becomes NOCASE. A case-sensitive collation named in the query
            // therefore still compares ASCII letters without regard to case, unlike SQL Server.
            if (n.Is("COLLATE")) { o.Add("COLLATE NOCASE"); i += 2; continue; }
            if (n.Is("BETWEEN")) { betweenTy = lastTy; betweenIdx = lastIdx; betweenLeft = 2; o.Add("BETWEEN"); i++; others++; continue; }
            if (IsCompare(n))
            {
                string op = n.V switch { "!<" => ">=", "!>" => "<=", _ => n.V };
                i++;
                if (i < b && (ns[i].Is("ANY") || ns[i].Is("ALL") || ns[i].Is("SOME"))) throw new SqlError("ANY/ALL comparisons are not supported by this server.", 102);
                if (i < b && StartsOperand(ns, i))
                {
                    var r = Expr(ns, ref i, b);
                    string rs = r.Sql;
                    if (lastTy != null && lastTy.IsDate && r.Ty != null && r.Ty.IsStr) rs = "tsql_dt(" + rs + ")";
                    else if (lastTy != null && lastTy.IsStr && r.Ty != null && r.Ty.IsDate && lastIdx >= 0) o[lastIdx] = "tsql_dt(" + o[lastIdx] + ")";
                    o.Add(op); o.Add(rs); others += 2; lastTy = null; lastIdx = -1;
                }
                else { o.Add(op); others++; }
                continue;
            }
            if (StartsOperand(ns, i))
            {
                var x = Expr(ns, ref i, b);
                string xs = x.Sql;
                if (betweenLeft > 0)
                {   // text BETWEEN datetimes (or the reverse): SQL Server converts the text to datetime
                    betweenLeft--;
                    if (betweenTy != null && betweenTy.IsDate && x.Ty != null && x.Ty.IsStr) xs = "tsql_dt(" + xs + ")";
                    else if (betweenTy != null && betweenTy.IsStr && x.Ty != null && x.Ty.IsDate && betweenIdx >= 0) { o[betweenIdx] = "tsql_dt(" + o[betweenIdx] + ")"; betweenIdx = -1; }
                }
                o.Add(xs); lastTy = x.Ty; lastIdx = o.Count - 1; exprs++;
                continue;
            }
            if (n.Is("AND") && betweenLeft > 0) { o.Add("AND"); i++; others++; continue; }
            o.Add(n.K == T.Word ? n.V.ToUpperInvariant() : n.V); others++; i++;
            lastTy = null; lastIdx = -1;
        }
        if (limit != null) o.Add("LIMIT " + limit);
        single = exprs == 1 && others == 0 ? lastTy : null;
        return string.Join(" ", o);
    }

    int SelectList(List<Node> ns, int i, int b, List<string> o, bool top)
    {
        int idx = 0; bool first = true;
        while (i < b)
        {
            if (ns[i].IsOp("*")) { o.Add("*"); i++; if (first) firstItem = null; }
            else
            {
                string name = null;
                if (i + 2 < b && ns[i].K is T.Word or T.Name or T.Str && !Keywords.Contains(ns[i].V) && ns[i + 1].IsOp("=")) { name = ns[i].V; i += 2; }
                var x = Expr(ns, ref i, b);
                if (name == null && i < b && ns[i].Is("AS")) { i++; name = ns[i++].V; }
                else if (name == null && i < b && (ns[i].K is T.Name or T.Str || (ns[i].K == T.Word && !Keywords.Contains(ns[i].V)))) name = ns[i++].V;
                // a qualified column keeps its name as an explicit alias, so ORDER BY name resolves to it as on SQL Server
                if (name == null && x.Col != null && x.Sql.Contains('.')) name = x.Col;
                string outName = name ?? x.Col;
                if (outName == null && top && !x.Sql.EndsWith("*")) { outName = "__c" + idx; name = outName; }
                if (outName != null && x.Ty != null) SetAlias(outName, x.Ty);
                o.Add(name != null ? x.Sql + " AS " + Sql.Q(name) : x.Sql);
                if (first) firstItem = x.Ty;
            }
            first = false; idx++;
            if (i < b && ns[i].IsOp(",")) { o.Add(","); i++; continue; }
            break;
        }
        if (i < b && ns[i].Is("INTO") && hasInto)
        {
            i++; into = ObjName(ns, ref i);
        }
        return i;
    }

    // ---------------------------------------------------------------- expressions
    sealed class X { public string Sql; public SqlType Ty; public string Col; public bool Null; }

    static readonly Dictionary<string, int> Prec = new() { ["*"] = 3, ["/"] = 3, ["%"] = 3, ["+"] = 2, ["-"] = 2, ["&"] = 1, ["|"] = 1, ["^"] = 1 };

    X Expr(List<Node> ns, ref int i, int b, int min = 0)
    {
        var left = Unary(ns, ref i, b);
        while (i < b && ns[i].K == T.Op && Prec.TryGetValue(ns[i].V, out int p) && p >= min)
        {
            string op = ns[i].V; i++;
            var right = Expr(ns, ref i, b, p + 1);
            left = Combine(left, op, right);
        }
        return left;
    }

    X Combine(X l, string op, X r)
    {
        SqlType lt = l.Ty, rt = r.Ty;
        if (op == "+")
        {
            if (l.Null || r.Null) return new X { Sql = $"({l.Sql} + {r.Sql})", Ty = lt ?? rt };
            if (lt != null && rt != null && lt.IsStr && rt.IsStr) return new X { Sql = $"({l.Sql} || {r.Sql})", Ty = SqlType.Str };
            if (lt != null && rt != null && (lt.IsNum || rt.IsNum) && !lt.IsDate && !rt.IsDate) return new X { Sql = $"({l.Sql} + {r.Sql})", Ty = SqlType.Arith(lt, rt, op) };
            return new X { Sql = $"tsql_add({l.Sql}, {r.Sql})", Ty = lt != null && rt != null && lt.IsDate ? lt : null };
        }
        if (op == "^") return new X { Sql = $"(({l.Sql} | {r.Sql}) - ({l.Sql} & {r.Sql}))", Ty = lt ?? rt };
        if (op == "-" && lt != null && lt.IsDate) return new X { Sql = $"tsql_add({l.Sql}, -({r.Sql}))", Ty = lt };
        return new X { Sql = $"({l.Sql} {op} {r.Sql})", Ty = SqlType.Arith(lt, rt, op) };
    }

    X Unary(List<Node> ns, ref int i, int b)
    {
        if (ns[i].K == T.Op && ns[i].V is "-" or "+" or "~")
        {
            string op = ns[i].V; i++;
            var x = Unary(ns, ref i, b);
            return new X { Sql = op == "~" ? $"(~{x.Sql})" : $"({op}{x.Sql})", Ty = x.Ty };
        }
        return Atom(ns, ref i, b);
    }

    X Atom(List<Node> ns, ref int i, int b)
    {
        var n = ns[i];
        switch (n.K)
        {
            case T.Num:
                i++;
                if (n.V.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) return new X { Sql = "X'" + (n.V.Length % 2 == 1 ? "0" : "") + n.V.Substring(2) + "'", Ty = SqlType.Bin };
                if (n.V.Contains('e') || n.V.Contains('E')) return new X { Sql = n.V, Ty = SqlType.Float };
                if (n.V.Contains('.'))
                {
                    var parts = n.V.Split('.'); int s = parts[1].Length, p = Math.Max(parts[0].TrimStart('0').Length + s, 1);
                    return new X { Sql = n.V.StartsWith('.') ? "0" + n.V : n.V, Ty = new SqlType(K.Dec, Math.Max(p, s), s) };
                }
                return new X { Sql = n.V, Ty = long.TryParse(n.V, out var lv) && lv <= int.MaxValue ? SqlType.Int : new SqlType(K.Dec, Math.Min(38, n.V.Length), 0) };
            case T.Str:
                i++; return new X { Sql = Sql.Lit(n.V), Ty = new SqlType(K.Str, Len: Math.Max(1, n.V.Length)) };
            case T.Var:
            {
                i++;
                string v = n.V.ToUpperInvariant();
                if (v == "@@IDENTITY") return new X { Sql = "tsql_identity()", Ty = SqlType.Identity };
                // SQLite's changes() counts only rows changed by INSERT, UPDATE or DELETE. After a
                // SELECT, the value is therefore not the row count SQL Server's @@ROWCOUNT would
                // give.
                if (v == "@@ROWCOUNT") return new X { Sql = "changes()", Ty = SqlType.Int };
                // @@ERROR is always 0 here, whereas on SQL Server it holds the error number of the
                // previous statement.
                if (v == "@@ERROR") return new X { Sql = "0", Ty = SqlType.Int };
                // A fixed text rather than a SQL Server version string, so a client that reads a
                // version number from @@VERSION finds none.
                if (v == "@@VERSION") return new X { Sql = "'Microsoft SQL Server stand-in on SQLite'", Ty = SqlType.Str };
                if (v == "@@TRANCOUNT") return new X { Sql = "tsql_trancount()", Ty = SqlType.Int };
                if (!pars.ContainsKey(n.V)) throw new SqlError($"Must declare the scalar variable \"{n.V}\".", 137);
                pars.TryGetValue(n.V, out var pt);
                return new X { Sql = n.V, Ty = pt };
            }
            case T.Group:
            {
                i++;
                if (n.Kids.Count > 0 && n.Kids[0].Is("SELECT"))
                {
                    bool saved = hasInto; hasInto = false;
                    string q = Block(n.Kids, 0, n.Kids.Count, out _);
                    hasInto = saved;
                    return new X { Sql = "(" + q + ")", Ty = firstItem };
                }
                string inner = Block(n.Kids, 0, n.Kids.Count, out var t);
                return new X { Sql = "(" + inner + ")", Ty = t };
            }
            case T.Word:
                if (n.Is("NULL")) { i++; return new X { Sql = "NULL", Null = true }; }
                if (n.Is("CASE")) return Case(ns, ref i, b);
                if (n.Is("CURRENT_TIMESTAMP")) { i++; return new X { Sql = Now, Ty = SqlType.DateTime }; }
                if (i + 1 < b && ns[i + 1].K == T.Group && !IsHints(ns[i + 1])) return Func(ns, ref i, b);
                break;
        }
        // (multi-part) name: a, t.a, dbo.t, db..t, t.*
        var parts2 = new List<string>();
        while (i < b)
        {
            var x = ns[i];
            if (x.K is T.Word or T.Name) { parts2.Add(x.V); i++; }
            else if (x.IsOp("*") && parts2.Count > 0) { parts2.Add("*"); i++; break; }
            else break;
            if (i < b && ns[i].IsOp(".")) { i++; while (i < b && ns[i].IsOp(".")) i++; continue; }
            break;
        }
        if (parts2.Count == 0) throw new SqlError("Incorrect syntax near '" + n.V + "'.", 102);
        while (parts2.Count > 2 || (parts2.Count == 2 && parts2[0].Equals("dbo", StringComparison.OrdinalIgnoreCase))) parts2.RemoveAt(0);
        string col = parts2[^1];
        SqlType ty = null;
        if (col != "*" && !Lookup(col, out ty)) misses++;
        return new X { Sql = string.Join(".", parts2.Select(p => p == "*" ? p : Sql.Q(p))), Ty = ty, Col = col == "*" ? null : col };
    }

    const string Now = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')";

    X Case(List<Node> ns, ref int i, int b)
    {
        int start = ++i, depth = 0, end = -1;
        for (int j = i; j < b; j++)
        {
            if (ns[j].Is("CASE")) depth++;
            else if (ns[j].Is("END")) { if (depth == 0) { end = j; break; } depth--; }
        }
        if (end < 0) throw new SqlError("Incorrect syntax near 'CASE'.", 102);
        // split into segments at WHEN/THEN/ELSE of this level
        var sb = new StringBuilder("CASE"); SqlType ty = null; string kw = "BASE"; int segStart = start; depth = 0; bool first = true;
        for (int j = start; j <= end; j++)
        {
            bool boundary = j == end;
            if (!boundary)
            {
                if (ns[j].Is("CASE")) depth++;
                else if (ns[j].Is("END")) depth--;
                else if (depth == 0 && (ns[j].Is("WHEN") || ns[j].Is("THEN") || ns[j].Is("ELSE"))) boundary = true;
            }
            if (!boundary) continue;
            if (j > segStart)
            {
                string seg = Block(ns, segStart, j, out var t);
                sb.Append(' ').Append(seg);
                if (kw is "THEN" or "ELSE" && seg != "NULL") { ty = first ? t : Higher(ty, t); first = false; }
            }
            if (j < end) { kw = ns[j].V.ToUpperInvariant(); sb.Append(' ').Append(kw); segStart = j + 1; }
        }
        sb.Append(" END");
        i = end + 1;
        return new X { Sql = sb.ToString(), Ty = ty };
    }

    /// <summary>The type SQL Server gives to CASE/COALESCE over two types (data type precedence); null when unknown.</summary>
    static SqlType Higher(SqlType a, SqlType b)
    {
        if (a == null || b == null) return null;
        if (a.IsStr && b.IsStr) return a.Len < 0 || (b.Len >= 0 && a.Len >= b.Len) ? a : b;
        if (a.IsStr) return b; if (b.IsStr) return a;
        if (a.IsDate || b.IsDate) return a.IsDate ? a : b;
        var sum = SqlType.Arith(a, b, "+");
        return sum is { Kind: K.Dec } d ? new SqlType(K.Dec, d.P - 1, d.S) : sum;
    }

    static readonly HashSet<string> DateParts = new(StringComparer.OrdinalIgnoreCase)
    { "year", "yy", "yyyy", "quarter", "qq", "q", "month", "mm", "m", "dayofyear", "dy", "y", "day", "dd", "d", "week", "wk", "ww",
      "weekday", "dw", "hour", "hh", "minute", "mi", "n", "second", "ss", "s", "millisecond", "ms" };

    X Func(List<Node> ns, ref int i, int b)
    {
        string name = ns[i].V, up = name.ToUpperInvariant(); var g = ns[i + 1].Kids; i += 2;
        var args = new List<(int a, int b)>(); int st0 = 0;
        for (int j = 0; j <= g.Count; j++) if (j == g.Count || g[j].IsOp(",")) { if (j > st0 || args.Count > 0 || j < g.Count) args.Add((st0, j)); st0 = j + 1; }
        X A(int k) { var r = args[k]; var s = Block(g, r.a, r.b, out var t); return new X { Sql = s, Ty = t, Null = s == "NULL" }; }
        string All() => string.Join(", ", Enumerable.Range(0, args.Count).Select(k => A(k).Sql));
        X R(string sql, SqlType t) => new() { Sql = sql, Ty = t };
        X res;
        switch (up)
        {
            case "ISNULL": { var x = A(0); var y = A(1); res = R($"ifnull({x.Sql}, {y.Sql})", x.Null ? y.Ty : x.Ty); break; }
            case "COALESCE": res = R($"coalesce({All()})", Enumerable.Range(0, args.Count).Select(k => A(k)).Aggregate((SqlType)null, (t, x) => x.Null ? t : t == null ? x.Ty : Higher(t, x.Ty))); break;
            case "NULLIF": { var x = A(0); res = R($"nullif({x.Sql}, {A(1).Sql})", x.Ty); break; }
            case "CONVERT": case "TRY_CONVERT":
            {
                string tt = TypeText(g.GetRange(args[0].a, args[0].b - args[0].a));
                var x = A(1);
                string style = args.Count > 2 ? A(2).Sql : "NULL";
                res = Convert(tt, x, style, up == "TRY_CONVERT"); break;
            }
            case "CAST": case "TRY_CAST":
            {
                int asAt = g.FindLastIndex(k => k.Is("AS"));
                if (asAt < 0) throw new SqlError("Incorrect syntax near 'CAST'.", 102);
                var x = Block(g, 0, asAt, out var t);
                res = Convert(TypeText(g.GetRange(asAt + 1, g.Count - asAt - 1)), new X { Sql = x, Ty = t }, "NULL", up == "TRY_CAST"); break;
            }
            case "GETDATE": case "SYSDATETIME": case "CURRENT_TIMESTAMP": res = R(Now, SqlType.DateTime); break;
            case "GETUTCDATE": case "SYSUTCDATETIME": res = R("strftime('%Y-%m-%d %H:%M:%f','now')", SqlType.DateTime); break;
            case "LEN": res = R($"length(rtrim({A(0).Sql}))", SqlType.Int); break;
            case "DATALENGTH": res = R($"tsql_datalength({A(0).Sql})", SqlType.Int); break;
            case "SUBSTRING": res = R($"tsql_substring({All()})", SqlType.Str); break;
            case "LEFT": res = R($"tsql_substring({A(0).Sql}, 1, {A(1).Sql})", SqlType.Str); break;
            case "RIGHT": res = R($"tsql_right({All()})", SqlType.Str); break;
            case "CHARINDEX": res = R($"tsql_charindex({All()})", SqlType.Int); break;
            case "REPLACE": case "LTRIM": case "RTRIM": case "UPPER": case "LOWER": case "REPLICATE": case "SPACE": case "REVERSE": case "STUFF": case "STR":
                res = R($"tsql_{up.ToLowerInvariant()}({All()})", SqlType.Str); break;
            case "ABS": { var x = A(0); res = R($"abs({x.Sql})", x.Ty); break; }
            case "ROUND": { var x = A(0); res = R($"tsql_round({All()})", x.Ty); break; }
            case "FLOOR": case "CEILING":
            {
                var x = A(0);
                res = R($"tsql_{up.ToLowerInvariant()}({x.Sql})", x.Ty != null && x.Ty.Kind == K.Dec ? new SqlType(K.Dec, x.Ty.P, 0) : x.Ty); break;
            }
            case "POWER": case "SQRT": case "SIGN": case "EXP": case "LOG": case "LOG10": case "PI": case "RAND":
                res = R($"tsql_{up.ToLowerInvariant()}({All()})", up == "SIGN" ? A(0).Ty : SqlType.Float); break;
            case "COUNT": case "COUNT_BIG":
                res = R($"count({Block(g, 0, g.Count, out _)})", up == "COUNT" ? SqlType.Int : SqlType.BigInt); break;
            case "SUM": case "AVG": case "MAX": case "MIN":
            {
                var inner = Block(g, 0, g.Count, out var t);
                if (t == null && g.Count > 1 && g[0].Is("DISTINCT")) Block(g, 1, g.Count, out t);
                res = R($"{up.ToLowerInvariant()}({inner})", up is "MAX" or "MIN" ? t : t?.Aggregate(up == "AVG")); break;
            }
            case "ROW_NUMBER": case "RANK": case "DENSE_RANK": case "NTILE":
                res = R($"{up.ToLowerInvariant()}({All()})", SqlType.BigInt); break;
            case "DATEADD": case "DATEDIFF": case "DATEPART": case "DATENAME":
            {
                var p = g[args[0].a];
                if (!DateParts.Contains(p.V)) throw new SqlError($"'{p.V}' is not a recognized {up.ToLowerInvariant()} option.", 155);
                string rest = string.Join(", ", Enumerable.Range(1, args.Count - 1).Select(k => A(k).Sql));
                res = R($"tsql_{up.ToLowerInvariant()}({Sql.Lit(p.V.ToLowerInvariant())}, {rest})",
                    up == "DATEADD" ? SqlType.DateTime : up == "DATENAME" ? SqlType.Str : SqlType.Int); break;
            }
            case "YEAR": case "MONTH": case "DAY": res = R($"tsql_datepart('{up.ToLowerInvariant()}', {A(0).Sql})", SqlType.Int); break;
            case "NEWID": res = R("tsql_newid()", new SqlType(K.Str, Len: 36)); break;
            // IDENT_CURRENT gets the same value as SCOPE_IDENTITY and does not use its table
            // argument, whereas SQL Server gives the last identity of the named table from any
            // session.
            case "SCOPE_IDENTITY": case "IDENT_CURRENT": res = R("tsql_identity()", SqlType.Identity); break;
            case "ISNUMERIC": res = R($"tsql_isnumeric({A(0).Sql})", SqlType.Int); break;
            case "OBJECT_ID":
                // OBJECT_ID gives 1 when an object of that name exists and NULL otherwise, not a
                // real object id as on SQL Server. Any second argument is not used.
                res = R($"(SELECT 1 FROM (SELECT name FROM sqlite_master UNION ALL SELECT name FROM sqlite_temp_master) WHERE name = tsql_objname({A(0).Sql}) COLLATE NOCASE)", SqlType.Int); break;
            case "DB_NAME": res = R("tsql_dbname()", SqlType.Str); break;
            default:
                if (cat.Tables.ContainsKey(name) || (i < b && (ns[i].Is("VALUES") || ns[i].Is("SELECT"))))
                { // "t (a, b)" after INSERT INTO inside other text: a table with a column list
                    res = R(Sql.Q(name) + " (" + string.Join(", ", g.Where(k => !k.IsOp(",")).Select(k => Sql.Q(k.V))) + ")", null); break;
                }
                res = R($"{name}({All()})", null); break;
        }
        if (i + 1 < b && ns[i].Is("OVER") && ns[i + 1].K == T.Group)
        {
            var w = ns[i + 1].Kids; i += 2;
            res.Sql += " OVER (" + Block(w, 0, w.Count, out _) + ")";
        }
        return res;
    }

    X Convert(string typeText, X x, string style, bool tryConv)
    {
        var t = SqlType.Parse(typeText) ?? throw new SqlError("Type " + typeText + " is not a defined system type.", 243);
        string src = x.Ty == null ? "" : x.Ty.IsDate ? "dt" : x.Ty.Kind == K.Dec ? "dec" + x.Ty.S : x.Ty.Kind is K.Float or K.Real ? "float" : x.Ty.IsStr ? "str" : "";
        return new X { Sql = $"tsql_convert({Sql.Lit(t.ToString())}, {x.Sql}, {style}, '{src}', {(tryConv ? 1 : 0)})", Ty = t };
    }
}
