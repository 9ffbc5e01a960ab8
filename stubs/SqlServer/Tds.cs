// Stand-in for Microsoft SQL Server (TDS) running on SQLite: the TDS 7.4 protocol side, as far
// as System.Data.SqlClient needs it (pre-login without encryption, login, SQL batch, RPC
// sp_executesql with typed parameters, attention, result sets, row counts and errors).
using System.Buffers.Binary;
using System.Numerics;
using System.Net.Sockets;
using System.Text;

sealed class TdsConnection
{
    static int nextSpid = 51;
    internal static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 }; // Chinese_PRC_CI_AS
    readonly Stream net; readonly string dataDir; readonly int spid = Interlocked.Increment(ref nextSpid);
    int packetSize = 4096;
    Session sess; string loginDb;

    public TdsConnection(TcpClient c, string dataDir) { net = c.GetStream(); this.dataDir = dataDir; }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, status, data) = Read();
                if (data == null) break;
                try
                {
                    if ((status & 0x18) != 0 && sess != null) sess.Reset(loginDb);
                    Dispatch(type, data);
                }
                catch (Exception e) when (e is not IOException and not SocketException)
                {   // a fault of this server: reported to the client as an error, the connection stays
                    Console.Error.WriteLine(e);
                    var w = new W(); w.ErrorDone(new SqlError(e.Message, 50000)); Send(w);
                }
            }
        }
        catch (IOException) { }
        catch (SocketException) { }
        catch (ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine("connection " + spid + " closed: " + e); }
        finally { sess?.Dispose(); net.Dispose(); }
    }

    void Dispatch(byte type, byte[] data)
    {
        switch (type)
        {
            case 18: PreLogin(); break;
            case 16: Login(data); break;
            case 1: Batch(data); break;
            case 3: Rpc(data); break;
            // Answered at once with a DONE carrying the attention bit. Requests are read and
            // answered one at a time, so nothing is still running to cancel, whereas SQL Server
            // first stops the running request.
            case 6: { var w = new W(); w.Done(0x20, 0, 0, 0xFD); Send(w); break; } // attention
            case 14: Tm(data); break;
            default: { var w = new W(); w.ErrorDone(new SqlError("Unsupported TDS request " + type, 50000)); Send(w); break; }
        }
    }

    (byte, byte, byte[]) Read()
    {
        var ms = new MemoryStream(); byte type = 0, status = 0, first = 0xFF; var h = new byte[8];
        do
        {
            if (!Fill(h)) return (0, 0, null);
            type = h[0]; status = h[1];
            if (first == 0xFF) first = status;
            var body = new byte[BinaryPrimitives.ReadUInt16BigEndian(h.AsSpan(2)) - 8];
            if (!Fill(body)) return (0, 0, null);
            ms.Write(body);
        } while ((status & 1) == 0);
        return (type, first, ms.ToArray());
    }

    bool Fill(byte[] b)
    {
        for (int o = 0; o < b.Length;) { int n = net.Read(b, o, b.Length - o); if (n <= 0) return false; o += n; }
        return true;
    }

    void Send(W w)
    {
        var data = w.ToArray(); int max = packetSize - 8, o = 0; byte id = 1;
        do
        {
            int n = Math.Min(max, data.Length - o);
            var p = new byte[n + 8];
            p[0] = 4; p[1] = (byte)(o + n >= data.Length ? 1 : 0);
            BinaryPrimitives.WriteUInt16BigEndian(p.AsSpan(2), (ushort)(n + 8));
            BinaryPrimitives.WriteUInt16BigEndian(p.AsSpan(4), (ushort)spid);
            p[6] = id++;
            Array.Copy(data, o, p, 8, n);
            net.Write(p); o += n;
        } while (o < data.Length);
        net.Flush();
    }

    /// <summary>
    /// The client's pre-login packet is never read, so every client gets this fixed reply, and one
    /// that requires encryption is still told it is unsupported. SQL Server answers according to
    /// the client's options.
    /// </summary>
    void PreLogin()
    {
        // options: VERSION, ENCRYPTION (NOT_SUP), INSTOPT, THREADID, MARS, terminator
        var opts = new (byte Token, byte[] Data)[] { (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, Array.Empty<byte>()), (4, new byte[] { 0 }) };
        var w = new W(); int off = opts.Length * 5 + 1;
        foreach (var (t, d) in opts) { w.B(t); w.U16BE(off); w.U16BE(d.Length); off += d.Length; }
        w.B(0xFF);
        foreach (var (_, d) in opts) w.Bytes(d);
        Send(w);
    }

    /// <summary>
    /// Only the packet size and the database are read from the login record. User name and password
    /// are never checked, so any login succeeds if the database opens, whereas SQL Server rejects
    /// bad credentials with error 18456.
    /// </summary>
    void Login(byte[] d)
    {
        string Str(int at) { int o = BitConverter.ToUInt16(d, at), n = BitConverter.ToUInt16(d, at + 2); return Encoding.Unicode.GetString(d, o, n * 2); }
        int ps = BitConverter.ToInt32(d, 8);
        if (ps >= 512 && ps <= 32767) packetSize = ps;
        string db = Str(68);
        if (db.Length == 0) db = "master";
        var w = new W();
        try
        {
            sess = new Session(dataDir);
            sess.Use(db);
            loginDb = sess.Db;
        }
        catch (SqlError e)
        {
            if (e.Number == 911) e = new SqlError($"Cannot open database \"{db}\" requested by the login. The login failed.", 4060);
            w.ErrorDone(e); Send(w); return;
        }
        w.EnvChange(1, sess.Db, "master");
        w.EnvChangeBytes(7, Collation);
        w.EnvChange(2, "us_english", "");
        w.B(0xAD); // LOGINACK
        var name = Encoding.Unicode.GetBytes("Microsoft SQL Server");
        w.U16(1 + 4 + 1 + name.Length + 4);
        w.B(1); w.Bytes(new byte[] { 0x74, 0, 0, 4 }); w.B((byte)(name.Length / 2)); w.Bytes(name); w.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
        w.EnvChange(4, packetSize.ToString(), "4096");
        w.Done(0, 0, 0, 0xFD);
        Send(w);
    }

    static int SkipHeaders(byte[] d) => d.Length >= 4 && BitConverter.ToInt32(d, 0) is int n && n >= 4 && n <= d.Length && d.Length > 4 && BitConverter.ToInt32(d, 4) <= n ? n : 0;

    void Batch(byte[] d)
    {
        int o = SkipHeaders(d);
        string sql = Encoding.Unicode.GetString(d, o, d.Length - o);
        var w = new W();
        Execute(w, sql, null, false);
        Send(w);
    }

    /// <summary>Runs SQL; writes result sets and DONE tokens (DONEINPROC inside an RPC).</summary>
    void Execute(W w, string sql, Dictionary<string, (SqlType, object)> ps, bool inProc)
    {
        var pending = new List<Result>();
        void Flush(bool last, bool err)
        {
            for (int i = 0; i < pending.Count; i++)
            {
                var r = pending[i];
                bool final = last && i == pending.Count - 1;
                ushort st = (ushort)((final && !inProc ? 0 : 0x01) | (err && final ? 0x02 : 0));
                if (r.NewDb != null) w.EnvChange(1, r.NewDb, "");
                if (r.Cols != null) { w.ColMetadata(r); foreach (var row in r.Rows) w.Row(r, row); }
                long count = r.Cols != null ? r.Rows.Count : r.Count;
                if (count >= 0 && !sess.NoCount) st |= 0x10;
                w.Done(st, r.CurCmd, count < 0 ? 0 : count, inProc ? (byte)0xFF : (byte)0xFD);
            }
            pending.Clear();
        }
        try
        {
            if (sess == null) throw new SqlError("Login required.", 18456);
            sess.Run(sql, ps, r => { Flush(false, false); pending.Add(r); });
            if (pending.Count == 0) pending.Add(new Result());
            Flush(true, false);
        }
        catch (SqlError e)
        {
            Flush(false, false);
            w.Error(e);
            if (!inProc) w.Done(0x02, 0, 0, 0xFD);
            else w.Done(0x03, 0, 0, 0xFF);
        }
    }

    void Rpc(byte[] d)
    {
        var r = new R(d) { Pos = SkipHeaders(d) };
        var w = new W();
        while (r.Pos < d.Length)
        {
            int nameLen = r.U16(); string proc;
            // Only procedure id 10 maps to a name. Any other id becomes a name such as #11, which
            // always fails with 2812, so the procedures SQL Server offers by id for prepare and
            // execute are unavailable.
            if (nameLen == 0xFFFF) proc = r.U16() switch { 10 => "sp_executesql", var id => "#" + id };
            else proc = r.Str(nameLen);
            r.U16(); // option flags
            var args = new List<(string Name, SqlType Type, object Value)>();
            while (r.Pos < d.Length && d[r.Pos] != 0x80 && d[r.Pos] != 0xFF)
            {
                string name = r.Str(r.B()); r.B(); // status flags
                var (t, v) = r.Param();
                args.Add((name, t, v));
            }
            if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && args.Count > 0)
            {
                var ps = new Dictionary<string, (SqlType, object)>(StringComparer.OrdinalIgnoreCase);
                foreach (var a in args.Skip(2)) ps[a.Name] = (a.Type, a.Value);
                Execute(w, Convert.ToString(args[0].Value) ?? "", ps, true);
            }
            else { w.Error(new SqlError($"Could not find stored procedure '{proc}'.", 2812)); }
            // The return status is always 0 and no RETURNVALUE tokens are written, so output
            // parameters never reach the client, whereas SQL Server returns their values.
            w.B(0x79); w.I32(0); // RETURNSTATUS
            bool more = r.Pos < d.Length;
            w.Done((ushort)(more ? 0x01 : 0), 0, 0, 0xFE);
            if (more) r.Pos++;
        }
        Send(w);
    }

    void Tm(byte[] d)
    {
        int o = SkipHeaders(d); int req = BitConverter.ToUInt16(d, o);
        var w = new W();
        try
        {
            // Only begin, commit and rollback act. Other transaction-manager requests get a plain
            // DONE with no effect, and the isolation level and name sent with a begin are ignored,
            // unlike SQL Server.
            string sql = req switch { 5 => "BEGIN TRAN", 7 => "COMMIT", 8 => "ROLLBACK", _ => null };
            if (sql != null) sess.Run(sql, null, _ => { });
            if (req == 5) w.EnvChangeBytes(8, BitConverter.GetBytes((long)spid));
            else if (req is 7 or 8) { w.B(0xE3); w.U16(1 + 1 + 1 + 8); w.B((byte)(req == 7 ? 9 : 10)); w.B(0); w.B(8); w.Bytes(BitConverter.GetBytes((long)spid)); }
            w.Done(0, 0, 0, 0xFD);
        }
        catch (SqlError e) { w.ErrorDone(e); }
        Send(w);
    }
}

/// <summary>Token writer.</summary>
sealed class W
{
    readonly MemoryStream ms = new();
    public byte[] ToArray() => ms.ToArray();
    public void B(byte b) => ms.WriteByte(b);
    public void Bytes(ReadOnlySpan<byte> b) => ms.Write(b);
    public void U16(int v) { Span<byte> s = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(s, (ushort)v); ms.Write(s); }
    public void U16BE(int v) { Span<byte> s = stackalloc byte[2]; BinaryPrimitives.WriteUInt16BigEndian(s, (ushort)v); ms.Write(s); }
    public void I32(int v) { Span<byte> s = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(s, v); ms.Write(s); }
    public void I64(long v) { Span<byte> s = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(s, v); ms.Write(s); }
    void BStr(string s) { var b = Encoding.Unicode.GetBytes(s ?? ""); B((byte)(b.Length / 2)); Bytes(b); }

    public void EnvChange(byte type, string nv, string ov)
    {
        var a = Encoding.Unicode.GetBytes(nv); var b = Encoding.Unicode.GetBytes(ov);
        B(0xE3); U16(1 + 1 + a.Length + 1 + b.Length); B(type);
        B((byte)(a.Length / 2)); Bytes(a); B((byte)(b.Length / 2)); Bytes(b);
    }

    public void EnvChangeBytes(byte type, byte[] nv)
    {
        B(0xE3); U16(1 + 1 + nv.Length + 1); B(type); B((byte)nv.Length); Bytes(nv); B(0);
    }

    public void Done(ushort status, byte curCmd, long count, byte token)
    {
        B(token); U16(status); U16(curCmd); I64(count);
    }

    public void Error(SqlError e)
    {
        var msg = Encoding.Unicode.GetBytes(e.Message); var srv = Encoding.Unicode.GetBytes("localhost");
        B(0xAA); U16(4 + 1 + 1 + 2 + msg.Length + 1 + srv.Length + 1 + 4);
        I32(e.Number == 0 ? 50000 : e.Number); B(1); B(16);
        U16(msg.Length / 2); Bytes(msg); B((byte)(srv.Length / 2)); Bytes(srv); B(0); I32(1);
    }

    /// <summary>An error that ends the request: ERROR, then DONE with the error bit.</summary>
    public void ErrorDone(SqlError e) { Error(e); Done(0x02, 0, 0, 0xFD); }

    static bool Max(Result r, int i) => r.Cols[i].Type.Kind switch
    {
        K.Str => r.Rows.Any(x => x[i] is string s && s.Length > 4000),
        K.Bin => r.Rows.Any(x => x[i] is byte[] b && b.Length > 8000),
        _ => false
    };

    public void ColMetadata(Result r)
    {
        B(0x81); U16(r.Cols.Count);
        // Lengths come from the values, not from the declared column. A column gets the max form
        // when some value in this result exceeds 4000 characters or 8000 bytes, and the 8000-byte
        // form otherwise, whereas SQL Server sends the declared length.
        r.Cols = r.Cols.Select((c, i) => (c.Name, c.Type.IsStr || c.Type.Kind == K.Bin ? c.Type with { Len = Max(r, i) ? -1 : 0 } : c.Type)).ToList();
        foreach (var (name, t) in r.Cols)
        {
            I32(0); U16(0x0001 | 0x0008); // nullable, updatable unknown
            switch (t.Kind)
            {
                case K.TinyInt: B(0x26); B(1); break;
                case K.SmallInt: B(0x26); B(2); break;
                case K.Int: B(0x26); B(4); break;
                case K.BigInt: B(0x26); B(8); break;
                case K.Bit: B(0x68); B(1); break;
                case K.Dec: B(0x6A); B(17); B((byte)Math.Clamp(t.P, 1, 38)); B((byte)Math.Clamp(t.S, 0, 38)); break;
                case K.Real: B(0x6D); B(4); break;
                case K.Float: B(0x6D); B(8); break;
                case K.DateTime: B(0x6F); B(8); break;
                case K.Date: B(0x28); break;
                case K.Bin: B(0xA5); U16(t.Len < 0 ? 0xFFFF : 8000); break;
                // All other kinds, text included, are described as NVARCHAR with the fixed
                // collation, so varchar and char columns arrive as nvarchar, unlike SQL Server.
                default: B(0xE7); U16(t.Len < 0 ? 0xFFFF : 8000); Bytes(TdsConnection.Collation); break;
            }
            BStr(name);
        }
    }

    public void Row(Result r, object[] row)
    {
        B(0xD1);
        for (int i = 0; i < row.Length; i++)
        {
            var t = r.Cols[i].Type; var v = row[i];
            switch (t.Kind)
            {
                case K.TinyInt: if (v == null) B(0); else { B(1); B((byte)v); } break;
                case K.SmallInt: if (v == null) B(0); else { B(2); U16((short)v); } break;
                case K.Int: if (v == null) B(0); else { B(4); I32((int)v); } break;
                case K.BigInt: if (v == null) B(0); else { B(8); I64((long)v); } break;
                case K.Bit: if (v == null) B(0); else { B(1); B((byte)((bool)v ? 1 : 0)); } break;
                case K.Real: if (v == null) B(0); else { B(4); I32(BitConverter.SingleToInt32Bits((float)v)); } break;
                case K.Float: if (v == null) B(0); else { B(8); I64(BitConverter.DoubleToInt64Bits((double)v)); } break;
                case K.Dec:
                    if (v == null) { B(0); break; }
                    {
                        decimal m = (decimal)v; var bits = decimal.GetBits(m); int sc = (bits[3] >> 16) & 0xFF;
                        var mag = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
                        mag *= BigInteger.Pow(10, Math.Max(0, t.S - sc));
                        if (sc > t.S) mag /= BigInteger.Pow(10, sc - t.S);
                        var b = new byte[16]; mag.TryWriteBytes(b, out _, isUnsigned: true);
                        B(17); B((byte)(m < 0 ? 0 : 1)); Bytes(b);
                    }
                    break;
                case K.DateTime:
                    if (v == null) { B(0); break; }
                    {
                        var d = (DateTime)v; B(8);
                        I32((d.Date - new DateTime(1900, 1, 1)).Days);
                        I32((int)Math.Round(d.TimeOfDay.Ticks / (double)TimeSpan.TicksPerMillisecond * 0.3));
                    }
                    break;
                case K.Date:
                    if (v == null) { B(0); break; }
                    { int days = (((DateTime)v).Date - DateTime.MinValue).Days; B(3); B((byte)days); B((byte)(days >> 8)); B((byte)(days >> 16)); }
                    break;
                default:
                {
                    byte[] b = v == null ? null : v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
                    if (t.Len < 0)
                    {
                        if (b == null) { I64(-1); break; }
                        I64(b.Length); if (b.Length > 0) { I32(b.Length); Bytes(b); } I32(0);
                    }
                    else if (b == null) U16(0xFFFF);
                    else { U16(b.Length); Bytes(b); }
                    break;
                }
            }
        }
    }
}

/// <summary>Reader of RPC parameters (TYPE_INFO + value).</summary>
sealed class R
{
    readonly byte[] d; public int Pos;
    public R(byte[] d) { this.d = d; }
    public byte B() => d[Pos++];
    public int U16() { int v = BitConverter.ToUInt16(d, Pos); Pos += 2; return v; }
    int I32() { int v = BitConverter.ToInt32(d, Pos); Pos += 4; return v; }
    public string Str(int chars) { var s = Encoding.Unicode.GetString(d, Pos, chars * 2); Pos += chars * 2; return s; }
    byte[] Take(int n) { var b = d.AsSpan(Pos, n).ToArray(); Pos += n; return b; }

    static Encoding CodePage(byte[] coll)
    {
        int lcid = coll == null ? 0 : (coll[0] | coll[1] << 8 | (coll[2] & 0x0F) << 16);
        try { return Encoding.GetEncoding(lcid switch { 0x804 or 0x1004 => 936, 0x404 or 0xC04 => 950, 0x411 => 932, 0x412 => 949, _ => 1252 }); }
        catch { return Encoding.Latin1; }
    }

    byte[] Plp()
    {
        ulong total = BitConverter.ToUInt64(d, Pos); Pos += 8;
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        while (true) { int n = I32(); if (n == 0) break; ms.Write(d, Pos, n); Pos += n; }
        return ms.ToArray();
    }

    public (SqlType, object) Param()
    {
        byte t = B();
        switch (t)
        {
            case 0x1F: return (null, null);
            case 0x30: return (new SqlType(K.TinyInt), (long)B());
            case 0x32: return (SqlType.Bit, (long)B());
            case 0x34: { long v = BitConverter.ToInt16(d, Pos); Pos += 2; return (new SqlType(K.SmallInt), v); }
            case 0x38: return (SqlType.Int, (long)I32());
            case 0x7F: { long v = BitConverter.ToInt64(d, Pos); Pos += 8; return (SqlType.BigInt, v); }
            case 0x3E: { double v = BitConverter.ToDouble(d, Pos); Pos += 8; return (SqlType.Float, v); }
            case 0x3B: { double v = BitConverter.ToSingle(d, Pos); Pos += 4; return (SqlType.Float, v); }
            case 0x3D: return (SqlType.DateTime, DateTimeV(8));
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
            {
                int maxLen = B(), len = B();
                if (len == 0) return (t switch { 0x68 => SqlType.Bit, 0x6D => SqlType.Float, 0x6E => new SqlType(K.Dec, 19, 4), 0x6F => SqlType.DateTime, 0x24 => SqlType.Str, _ => maxLen == 8 ? SqlType.BigInt : SqlType.Int }, null);
                switch (t)
                {
                    case 0x26: { var v = len switch { 1 => d[Pos], 2 => BitConverter.ToInt16(d, Pos), 4 => BitConverter.ToInt32(d, Pos), _ => BitConverter.ToInt64(d, Pos) }; Pos += len; return (len == 8 ? SqlType.BigInt : SqlType.Int, v); }
                    case 0x68: return (SqlType.Bit, (long)B());
                    case 0x6D: { double v = len == 4 ? BitConverter.ToSingle(d, Pos) : BitConverter.ToDouble(d, Pos); Pos += len; return (SqlType.Float, v); }
                    case 0x6E:
                    {
                        long v = len == 4 ? BitConverter.ToInt32(d, Pos) : ((long)BitConverter.ToInt32(d, Pos) << 32) | BitConverter.ToUInt32(d, Pos + 4);
                        Pos += len; return (new SqlType(K.Dec, 19, 4), v / 10000m);
                    }
                    case 0x6F: return (SqlType.DateTime, DateTimeV(len));
                    default: return (SqlType.Str, new Guid(Take(16)).ToString().ToUpperInvariant());
                }
            }
            case 0x6A: case 0x6C: case 0x37: case 0x3F:
            {
                B(); int p = B(), s = B(), len = B();
                var ty = new SqlType(K.Dec, p, s);
                if (len == 0) return (ty, null);
                bool pos = B() == 1; var mag = new BigInteger(d.AsSpan(Pos, len - 1), isUnsigned: true); Pos += len - 1;
                var m = (decimal)mag / (decimal)BigInteger.Pow(10, s);
                return (ty, pos ? m : -m);
            }
            case 0x28: { int len = B(); if (len == 0) return (new SqlType(K.Date), null); return (new SqlType(K.Date), Date3()); }
            case 0x29: case 0x2A: case 0x2B:
            {
                int scale = B(), len = B();
                if (len == 0) return (t == 0x29 ? SqlType.Str : SqlType.DateTime, null);
                int tl = len - (t == 0x29 ? 0 : 3) - (t == 0x2B ? 2 : 0);
                long units = 0; for (int i = 0; i < tl; i++) units |= (long)d[Pos + i] << (8 * i);
                Pos += tl;
                var time = TimeSpan.FromTicks(units * (long)Math.Pow(10, 7 - scale));
                if (t == 0x29) return (SqlType.Str, time.ToString(@"hh\:mm\:ss"));
                var date = Date3();
                if (t == 0x2B) { short off = BitConverter.ToInt16(d, Pos); Pos += 2; return (SqlType.DateTime, (date + time).AddMinutes(off)); }
                return (SqlType.DateTime, date + time);
            }
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
            {
                int max = U16(); byte[] coll = t is 0xA7 or 0xAF or 0xE7 or 0xEF ? Take(5) : null;
                byte[] b;
                if (max == 0xFFFF) b = Plp();
                else { int len = U16(); b = len == 0xFFFF ? null : Take(len); }
                if (t is 0xA5 or 0xAD) return (SqlType.Bin, b);
                string s = b == null ? null : t is 0xE7 or 0xEF ? Encoding.Unicode.GetString(b) : CodePage(coll).GetString(b);
                return (new SqlType(K.Str, Len: max == 0xFFFF ? -1 : max), s);
            }
            case 0x22: case 0x23: case 0x63:
            {
                I32(); byte[] coll = t == 0x22 ? null : Take(5);
                int len = I32(); byte[] b = len == -1 ? null : Take(len);
                if (t == 0x22) return (SqlType.Bin, b);
                return (new SqlType(K.Str, Len: -1), b == null ? null : t == 0x63 ? Encoding.Unicode.GetString(b) : CodePage(coll).GetString(b));
            }
            case 0xF1:
            {
                if (B() != 0) { Str(B()); Str(B()); Str(U16()); }
                var b = Plp(); return (SqlType.Str, b == null ? null : Encoding.Unicode.GetString(b));
            }
        }
        throw new SqlError($"The parameter type 0x{t:X2} is not supported by this server.", 8016);
    }

    DateTime DateTimeV(int len)
    {
        if (len == 4) { int days = BitConverter.ToUInt16(d, Pos), mins = BitConverter.ToUInt16(d, Pos + 2); Pos += 4; return new DateTime(1900, 1, 1).AddDays(days).AddMinutes(mins); }
        int dd = I32(); uint ticks = BitConverter.ToUInt32(d, Pos); Pos += 4;
        return new DateTime(1900, 1, 1).AddDays(dd).AddMilliseconds(Math.Round(ticks / 0.3));
    }

    DateTime Date3() { int days = d[Pos] | d[Pos + 1] << 8 | d[Pos + 2] << 16; Pos += 3; return DateTime.MinValue.AddDays(days); }
}
