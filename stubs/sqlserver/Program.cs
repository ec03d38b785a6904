// Stand-in for the office's SQL Server (replaces it for the forms' System.Data.SqlClient under Mono).
// Listens on 127.0.0.1:1433 and speaks the part of TDS 7.4 that the managed SqlClient uses:
// PRELOGIN (encryption not supported), LOGIN7, SQL batches, RPC calls of sp_executesql with typed
// parameters, ATTENTION. Every statement is run on the local PostgreSQL database obralor through
// Npgsql (Tsql.cs translates it); rows come back as COLMETADATA/ROW tokens, row counts in DONE tokens
// and PostgreSQL's errors as ERROR tokens, so that SqlException reaches the caller.
// Usage: SqlServerStandIn <db/schema.sql> [--load]   (--load: create the helpers and the schema, exit)
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

/// <summary>
/// Accepts TDS connections on the loopback port and serves each one on its own background thread
/// through Session. Session reads request messages, has Tsql translate their SQL, runs it on
/// PostgreSQL and writes the answers with Tds as token streams split into 4096-byte packets. With
/// --load, it instead runs the Setup helpers and the translated schema once and exits.
/// </summary>
static class Program
{
    public const string PgConn = "Host=127.0.0.1;Port=5432;Username=obralor;Password=obralor;Database=obralor";

    // What PostgreSQL lacks for the T-SQL used here: '+' joining strings (NULL part gives NULL,
    // textcat is strict), GETDATE(), LEN(), and BIT compared with a number.
    static readonly string[] Setup =
    {
        "CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat)",
        "CREATE FUNCTION getdate() RETURNS timestamp(3) LANGUAGE sql AS 'SELECT LOCALTIMESTAMP(3)'",
        "CREATE FUNCTION len(text) RETURNS integer LANGUAGE sql AS 'SELECT length(rtrim($1))'",
        "CREATE FUNCTION bit_eq_int(boolean, integer) RETURNS boolean LANGUAGE sql AS 'SELECT $1 = ($2 <> 0)'",
        "CREATE OPERATOR = (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = bit_eq_int)",
    };

    static int Main(string[] args)
    {
        string schema = args.Length > 0 ? args[0] : "db/schema.sql";
        string schemaSql = File.ReadAllText(schema);
        Tsql.LoadSpellings(schemaSql);
        if (args.Contains("--load"))
        {
            using var conn = new NpgsqlConnection(PgConn);
            conn.Open();
            foreach (var sql in Setup.Concat(Tsql.Translate(schemaSql, new()).Select(s => s.Sql)))
                using (var cmd = new NpgsqlCommand(sql, conn)) cmd.ExecuteNonQuery();
            Console.WriteLine("schema loaded from " + schema);
            return 0;
        }
        var listener = new TcpListener(IPAddress.Loopback, 1433);
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:1433");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
        }
    }
}

// One client connection, with its own PostgreSQL connection.
class Session
{
    const int PacketSize = 4096;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    readonly TcpClient client;
    readonly NetworkStream ns;
    NpgsqlConnection pg;
    string database = "OBRALOR";

    public Session(TcpClient c) { client = c; ns = c.GetStream(); }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, msg) = ReadMessage();
                if (msg == null) break;
                // Requests are handled one at a time on the session thread, so an ATTENTION is
                // only acknowledged after the running statement has finished, whereas SQL Server
                // cancels that statement. Transaction manager requests, which SqlClient sends for
                // BeginTransaction, fall to the error branch here, while SQL Server serves them.
                Send(type switch
                {
                    0x12 => Prelogin(),
                    0x10 => Login(msg),
                    0x01 => Execute(Utf16(msg, HeadersEnd(msg), msg.Length - HeadersEnd(msg)), new(), false),
                    0x03 => Rpc(msg),
                    0x06 => new Tds().Done(0xFD, 0x20, 0, 0),
                    _ => new Tds().Error(50000, $"Request type {type} is not supported by the stand-in.").Done(0xFD, 0x02, 0, 0),
                });
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
        finally { pg?.Dispose(); client.Dispose(); }
    }

    (byte, byte[]) ReadMessage()
    {
        var body = new MemoryStream();
        byte type = 0;
        var head = new byte[8];
        while (true)
        {
            if (!ReadExact(head, 8)) return (0, null);
            type = head[0];
            int len = (head[2] << 8) | head[3];
            var part = new byte[len - 8];
            if (!ReadExact(part, part.Length)) return (0, null);
            body.Write(part);
            if ((head[1] & 0x01) != 0) return (type, body.ToArray());
        }
    }

    bool ReadExact(byte[] buf, int n)
    {
        for (int got = 0; got < n;)
        {
            int r = ns.Read(buf, got, n - got);
            if (r <= 0) return false;
            got += r;
        }
        return true;
    }

    void Send(Tds w)
    {
        var data = w.ToArray();
        byte id = 1;
        int off = 0;
        do
        {
            int chunk = Math.Min(PacketSize - 8, data.Length - off);
            bool last = off + chunk == data.Length;
            int len = chunk + 8;
            var pkt = new byte[len];
            pkt[0] = 0x04; pkt[1] = (byte)(last ? 1 : 0); pkt[2] = (byte)(len >> 8); pkt[3] = (byte)len;
            pkt[4] = 0; pkt[5] = 0x33; pkt[6] = id++; pkt[7] = 0;
            Buffer.BlockCopy(data, off, pkt, 8, chunk);
            ns.Write(pkt);
            off += chunk;
        } while (off < data.Length);
    }

    static Tds Prelogin()
    {
        // VERSION, ENCRYPTION = ENCRYPT_NOT_SUP, INSTOPT = 0, MARS = off
        var opts = new (byte tok, byte[] data)[]
            { (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (4, new byte[] { 0 }) };
        var w = new Tds();
        int off = opts.Length * 5 + 1;
        foreach (var (tok, data) in opts)
        {
            w.B(tok); w.B((byte)(off >> 8)); w.B((byte)off); w.B(0); w.B((byte)data.Length);
            off += data.Length;
        }
        w.B(0xFF);
        foreach (var (_, data) in opts) w.Bytes(data);
        return w;
    }

    Tds Login(byte[] msg)
    {
        // The login name and password are never read or checked, so any login succeeds, unlike SQL
        // Server, which rejects bad credentials with error 18456.
        int ib = BitConverter.ToUInt16(msg, 68), cch = BitConverter.ToUInt16(msg, 70);
        // Any database name is accepted and only echoed back in the ENVCHANGE, because every
        // session uses the one PostgreSQL database; SQL Server refuses a database that does not
        // exist.
        if (cch > 0) database = Utf16(msg, ib, cch * 2);
        var w = new Tds();
        w.EnvChange(1, database, "master");
        w.EnvChangeBytes(7, Collation);
        w.EnvChange(4, PacketSize.ToString(), PacketSize.ToString());
        var ack = new Tds();
        ack.B(1); ack.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); ack.BVarChar("Microsoft SQL Server");
        ack.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
        w.B(0xAD); w.U16(ack.Length); w.Bytes(ack.ToArray());
        return w.Done(0xFD, 0, 0, 0);
    }

    static int HeadersEnd(byte[] msg) => msg.Length >= 4 ? (int)BitConverter.ToUInt32(msg, 0) : 0;

    static string Utf16(byte[] b, int off, int bytes) => Encoding.Unicode.GetString(b, off, bytes);

    Tds Rpc(byte[] msg)
    {
        int p = HeadersEnd(msg);
        int nameLen = BitConverter.ToUInt16(msg, p); p += 2;
        string proc;
        if (nameLen == 0xFFFF) { int id = BitConverter.ToUInt16(msg, p); p += 2; proc = id == 10 ? "sp_executesql" : "#" + id; }
        else { proc = Utf16(msg, p, nameLen * 2); p += nameLen * 2; }
        p += 2; // option flags
        var vals = new List<(string name, object value)>();
        try
        {
            while (p < msg.Length && msg[p] != 0xFF && msg[p] != 0x80)
            {
                int nl = msg[p++];
                string name = Utf16(msg, p, nl * 2); p += nl * 2;
                p++; // status flags
                vals.Add((name, ReadValue(msg, ref p)));
            }
        }
        catch (TsqlError e) { return new Tds().Error(e.Number, e.Message).Done(0xFE, 0x02, 0, 0); }
        // Only sp_executesql is run; any other procedure name gets error 2812 here, where SQL
        // Server would execute the stored procedure.
        if (!Regex.IsMatch(proc, @"^(sys\.|dbo\.)?sp_executesql$", RegexOptions.IgnoreCase) || vals.Count == 0)
            return new Tds().Error(2812, $"Could not find stored procedure '{proc}'.").Done(0xFE, 0x02, 0, 0);
        var declared = vals.Count > 1 ? Regex.Matches(vals[1].value as string ?? "", @"@[\w@#$]+").Select(m => m.Value).ToList() : new();
        var pars = new Dictionary<string, string>();
        for (int i = 2; i < vals.Count; i++)
        {
            string name = vals[i].name != "" ? vals[i].name : i - 2 < declared.Count ? declared[i - 2] : "";
            pars[name.ToLowerInvariant()] = Tsql.Literal(vals[i].value);
        }
        return Execute(vals[0].value as string ?? "", pars, true);
    }

    // One typed parameter value of an RPC call (TYPE_INFO + value).
    static object ReadValue(byte[] m, ref int p)
    {
        byte t = m[p++];
        int len;
        switch (t)
        {
            case 0x30: return m[p++];
            case 0x32: return m[p++] != 0;
            case 0x34: p += 2; return BitConverter.ToInt16(m, p - 2);
            case 0x38: p += 4; return BitConverter.ToInt32(m, p - 4);
            case 0x7F: p += 8; return BitConverter.ToInt64(m, p - 8);
            case 0x26: // INTN
                p++; len = m[p++]; p += len;
                return len switch { 0 => null, 1 => m[p - 1], 2 => BitConverter.ToInt16(m, p - 2), 4 => BitConverter.ToInt32(m, p - 4), _ => (object)BitConverter.ToInt64(m, p - 8) };
            case 0x68: // BITN
                p++; len = m[p++]; p += len;
                return len == 0 ? null : m[p - 1] != 0;
            case 0x6D: // FLTN
                p++; len = m[p++]; p += len;
                return len switch { 0 => null, 4 => BitConverter.ToSingle(m, p - 4), _ => (object)BitConverter.ToDouble(m, p - 8) };
            case 0x6E: // MONEYN
                p++; len = m[p++]; p += len;
                if (len == 0) return null;
                if (len == 4) return BitConverter.ToInt32(m, p - 4) / 10000m;
                return (((long)BitConverter.ToInt32(m, p - 8) << 32) | BitConverter.ToUInt32(m, p - 4)) / 10000m;
            case 0x6F: // DATETIMN
                p++; len = m[p++]; p += len;
                if (len == 0) return null;
                if (len == 4) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(m, p - 4)).AddMinutes(BitConverter.ToUInt16(m, p - 2));
                return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(m, p - 8))
                    .AddTicks((long)Math.Round(BitConverter.ToUInt32(m, p - 4) * (TimeSpan.TicksPerSecond / 300.0) / TimeSpan.TicksPerMillisecond) * TimeSpan.TicksPerMillisecond);
            case 0x6A: case 0x6C: // DECIMALN / NUMERICN
            {
                p++; p++; int scale = m[p++]; len = m[p++];
                if (len == 0) return null;
                bool positive = m[p] == 1;
                var mag = new BigInteger(m.AsSpan(p + 1, len - 1), isUnsigned: true);
                p += len;
                decimal d = (decimal)mag;
                for (int i = 0; i < scale; i++) d /= 10;
                return positive ? d : -d;
            }
            case 0x28: // DATEN
                len = m[p++]; p += len;
                return len == 0 ? null : DateTime.MinValue.AddDays(m[p - 3] | m[p - 2] << 8 | m[p - 1] << 16);
            case 0x29: case 0x2A: case 0x2B: // TIMEN, DATETIME2N, DATETIMEOFFSETN
            {
                int scale = m[p++]; len = m[p++];
                if (len == 0) return null;
                int tlen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                long units = 0;
                for (int i = tlen - 1; i >= 0; i--) units = units << 8 | m[p + i];
                long ticks = units * (long)Math.Pow(10, 7 - scale);
                var date = t == 0x29 ? DateTime.MinValue : DateTime.MinValue.AddDays(m[p + tlen] | m[p + tlen + 1] << 8 | m[p + tlen + 2] << 16);
                p += len;
                return t == 0x29 ? (object)TimeSpan.FromTicks(ticks) : date.AddTicks(ticks);
            }
            case 0x24: // GUIDN
                p++; len = m[p++]; p += len;
                return len == 0 ? null : new Guid(m.AsSpan(p - 16, 16));
            case 0xE7: case 0xA7: case 0xEF: case 0xAF: case 0xA5: case 0xAD:
            {
                int max = BitConverter.ToUInt16(m, p); p += 2;
                bool text = t != 0xA5 && t != 0xAD;
                if (text) p += 5; // collation
                byte[] data;
                if (max == 0xFFFF)
                {
                    ulong total = BitConverter.ToUInt64(m, p); p += 8;
                    if (total == ulong.MaxValue) return null;
                    var ms = new MemoryStream();
                    while (true)
                    {
                        int chunk = (int)BitConverter.ToUInt32(m, p); p += 4;
                        if (chunk == 0) break;
                        ms.Write(m, p, chunk); p += chunk;
                    }
                    data = ms.ToArray();
                }
                else
                {
                    len = BitConverter.ToUInt16(m, p); p += 2;
                    if (len == 0xFFFF) return null;
                    data = m.AsSpan(p, len).ToArray(); p += len;
                }
                if (!text) return data;
                return t == 0xE7 || t == 0xEF ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
            }
            default:
                throw new TsqlError(8016, $"The stand-in does not take parameters of TDS type 0x{t:X2}.");
        }
    }

    // Runs a batch (or the statement of sp_executesql) on PostgreSQL and answers with its results.
    Tds Execute(string text, Dictionary<string, string> pars, bool rpc)
    {
        var w = new Tds();
        byte doneTok = rpc ? (byte)0xFF : (byte)0xFD;
        bool failed = false;
        try
        {
            var stmts = Tsql.Translate(text, pars);
            if (pg == null) { pg = new NpgsqlConnection(Program.PgConn); pg.Open(); }
            for (int i = 0; i < stmts.Count; i++)
            {
                var st = stmts[i];
                ushort more = (ushort)(rpc || i < stmts.Count - 1 ? 1 : 0);
                // SET and USE are answered with an empty DONE and never run, so unlike SQL Server
                // they change no session option, and USE switches no database.
                if (st.Verb == "SET" || st.Verb == "USE") { w.Done(doneTok, more, 0, 0); continue; }
                using var cmd = new NpgsqlCommand(st.Sql, pg);
                using var r = cmd.ExecuteReader();
                if (r.FieldCount > 0)
                {
                    int count = w.ResultSet(r, st);
                    w.Done(doneTok, (ushort)(0x10 | more), 0xC1, count);
                }
                else
                {
                    ushort cur = st.Verb switch { "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 };
                    int n = r.RecordsAffected;
                    w.Done(doneTok, (ushort)((cur != 0 && n >= 0 ? 0x10 : 0) | more), cur, Math.Max(n, 0));
                }
            }
        }
        catch (TsqlError e) { w.Error(e.Number, e.Message); failed = true; }
        catch (PostgresException e) { w.Error(ErrorNumber(e.SqlState), e.MessageText); failed = true; }
        catch (Exception e) when (e is NpgsqlException || e is InvalidCastException || e is OverflowException)
        {
            w.Error(50000, e.Message); failed = true;
            if (pg != null && pg.FullState != System.Data.ConnectionState.Open) { pg.Dispose(); pg = null; }
        }
        if (rpc) return w.ReturnStatus(failed ? -6 : 0).Done(0xFE, (ushort)(failed ? 0x02 : 0), 0, 0);
        return failed ? w.Done(0xFD, 0x02, 0, 0) : w.Length == 0 ? w.Done(0xFD, 0, 0, 0) : w;
    }

    static int ErrorNumber(string state) => state switch
    {
        "42P01" => 208, "42703" => 207, "42702" => 209, "42601" => 102, "42883" => 195,
        "22P02" or "22003" or "22007" or "22008" => 245, "23505" => 2627, "23502" => 515, "23503" => 547,
        _ => 50000,
    };
}

// A TDS token stream being written (little-endian unless noted).
class Tds
{
    readonly MemoryStream ms = new();
    public int Length => (int)ms.Length;
    public byte[] ToArray() => ms.ToArray();
    public void B(byte b) => ms.WriteByte(b);
    public void Bytes(byte[] b) => ms.Write(b);
    public void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
    public void I32(int v) => Bytes(BitConverter.GetBytes(v));
    public void BVarChar(string s) { B((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    public void EnvChange(byte type, string now, string before)
    {
        var body = new Tds(); body.B(type); body.BVarChar(now); body.BVarChar(before);
        B(0xE3); U16(body.Length); Bytes(body.ToArray());
    }

    public void EnvChangeBytes(byte type, byte[] now)
    {
        B(0xE3); U16(now.Length + 3); B(type); B((byte)now.Length); Bytes(now); B(0);
    }

    public Tds Done(byte token, ushort status, ushort curCmd, long count)
    {
        B(token); U16(status); U16(curCmd); Bytes(BitConverter.GetBytes(count));
        return this;
    }

    public Tds ReturnStatus(int v) { B(0x79); I32(v); return this; }

    public Tds Error(int number, string message)
    {
        if (message.Length > 4000) message = message[..4000];
        var body = new Tds();
        body.I32(number); body.B(1); body.B(16); body.UsVarChar(message);
        body.BVarChar("OBRALOR"); body.BVarChar(""); body.I32(1);
        B(0xAA); U16(body.Length); Bytes(body.ToArray());
        return this;
    }

    enum Ty { Int, Bit, Dec, Flt, Date, Str }

    // COLMETADATA and ROW tokens for a PostgreSQL result; returns the row count.
    public int ResultSet(NpgsqlDataReader r, Tsql.Stmt st)
    {
        int n = r.FieldCount;
        var ty = new Ty[n];
        var size = new int[n];
        for (int i = 0; i < n; i++)
        {
            var ft = r.GetFieldType(i);
            (ty[i], size[i]) = ft == typeof(int) ? (Ty.Int, 4) : ft == typeof(short) ? (Ty.Int, 2) : ft == typeof(long) ? (Ty.Int, 8)
                : ft == typeof(bool) ? (Ty.Bit, 1) : ft == typeof(decimal) ? (Ty.Dec, 0) : ft == typeof(double) ? (Ty.Flt, 8)
                : ft == typeof(float) ? (Ty.Flt, 4) : ft == typeof(DateTime) || ft == typeof(DateOnly) ? (Ty.Date, 8) : (Ty.Str, 0);
        }
        // PostgreSQL's bigint results (COUNT, SUM of int) go out as int where they fit, as SQL Server's do.
        var wide = new bool[n];
        var rows = new List<object[]>();
        while (r.Read())
        {
            var row = new object[n];
            for (int i = 0; i < n; i++)
            {
                object v = r.IsDBNull(i) ? null : r.GetValue(i);
                if (v is DateOnly d) v = d.ToDateTime(TimeOnly.MinValue);
                if (v != null && ty[i] == Ty.Str) v = Convert.ToString(v, CultureInfo.InvariantCulture);
                if (v is string s && s.Length > 4000) size[i] = -1; // nvarchar(max), sent as PLP
                if (v is decimal m) size[i] = Math.Max(size[i], (decimal.GetBits(m)[3] >> 16) & 0xFF);
                if (v is long big && (big > int.MaxValue || big < int.MinValue)) wide[i] = true;
                row[i] = v;
            }
            rows.Add(row);
        }
        for (int i = 0; i < n; i++)
            if (ty[i] == Ty.Int && size[i] == 8 && !wide[i]) size[i] = 4;

        B(0x81); U16(n);
        for (int i = 0; i < n; i++)
        {
            // Every column is declared nullable and typed only from its .NET field type. SQL
            // Server describes the declared column instead, but here strings always appear as
            // nvarchar(4000) or nvarchar(max), decimals with precision 38, and dates and
            // timestamps as datetime rounded to 1/300 second.
            I32(0); U16(0x0001); // user type, flags: nullable
            switch (ty[i])
            {
                case Ty.Int: B(0x26); B((byte)size[i]); break;
                case Ty.Bit: B(0x68); B(1); break;
                case Ty.Flt: B(0x6D); B((byte)size[i]); break;
                case Ty.Date: B(0x6F); B(8); break;
                case Ty.Dec: B(0x6A); B(17); B(38); B((byte)size[i]); break;
                case Ty.Str: B(0xE7); U16(size[i] < 0 ? 0xFFFF : 8000); Bytes(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }); break;
            }
            string name = Tsql.ColumnName(st, r.GetName(i));
            if (name.Length > 128) name = name[..128];
            BVarChar(name);
        }

        foreach (var row in rows)
        {
            B(0xD1);
            for (int i = 0; i < n; i++)
            {
                object v = row[i];
                switch (ty[i])
                {
                    case Ty.Int:
                        if (v == null) { B(0); break; }
                        B((byte)size[i]);
                        long l = Convert.ToInt64(v);
                        for (int k = 0; k < size[i]; k++) B((byte)(l >> (8 * k)));
                        break;
                    case Ty.Bit:
                        if (v == null) B(0); else { B(1); B((byte)((bool)v ? 1 : 0)); }
                        break;
                    case Ty.Flt:
                        if (v == null) { B(0); break; }
                        B((byte)size[i]);
                        Bytes(size[i] == 4 ? BitConverter.GetBytes((float)v) : BitConverter.GetBytes((double)v));
                        break;
                    case Ty.Date:
                        if (v == null) { B(0); break; }
                        var dt = (DateTime)v;
                        int days = (dt.Date - new DateTime(1900, 1, 1)).Days;
                        long t300 = (long)Math.Round(dt.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0));
                        if (t300 >= 300L * 86400) { days++; t300 -= 300L * 86400; }
                        B(8); I32(days); I32((int)(uint)t300);
                        break;
                    case Ty.Dec:
                        if (v == null) { B(0); break; }
                        decimal dv = (decimal)v;
                        int[] bits = decimal.GetBits(dv);
                        var mag = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
                        mag *= BigInteger.Pow(10, size[i] - ((bits[3] >> 16) & 0xFF));
                        var mb = new byte[16];
                        mag.TryWriteBytes(mb, out _, isUnsigned: true);
                        B(17); B((byte)(dv < 0 ? 0 : 1)); Bytes(mb);
                        break;
                    case Ty.Str:
                        var sv = (string)v;
                        if (size[i] < 0)
                        {
                            if (sv == null) { Bytes(BitConverter.GetBytes(ulong.MaxValue)); break; }
                            var data = Encoding.Unicode.GetBytes(sv);
                            Bytes(BitConverter.GetBytes((ulong)data.Length));
                            if (data.Length > 0) { I32(data.Length); Bytes(data); }
                            I32(0);
                        }
                        else if (sv == null) U16(0xFFFF);
                        else { var data = Encoding.Unicode.GetBytes(sv); U16(data.Length); Bytes(data); }
                        break;
                }
            }
        }
        return rows.Count;
    }
}
