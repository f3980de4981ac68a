// Stand-in for Microsoft SQL Server: the TDS 7.x wire protocol (packets, PRELOGIN, LOGIN7, tokens).
using System.Net.Sockets;
using System.Text;

namespace StandIn;

public enum Kind { Int1, Int2, Int4, Int8, Bit, Float, DateTime, NVarChar, VarBinary }

public class Col
{
    public string Name; public Kind Kind;
    public Col(string name, Kind kind) { Name = name; Kind = kind; }
}

public class ResultSet
{
    public List<Col> Cols = new();
    public List<object[]> Rows = new();
    public ResultSet(params (string, Kind)[] cols) { foreach (var (n, k) in cols) Cols.Add(new Col(n, k)); }
    public void Add(params object[] row) => Rows.Add(row);
}

/// <summary>Token writer for one response message; packets are cut when sent.</summary>
public class TdsWriter
{
    public MemoryStream Buf = new();
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    public void B(int v) => Buf.WriteByte((byte)v);
    public void U16(int v) { B(v); B(v >> 8); }
    public void U32(long v) { U16((int)(v & 0xFFFF)); U16((int)(v >> 16)); }
    public void U64(long v) { U32(v & 0xFFFFFFFF); U32((long)((ulong)v >> 32)); }
    public void Bytes(byte[] b) => Buf.Write(b, 0, b.Length);
    public void BVarChar(string s) { s ??= ""; B(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { s ??= ""; U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    /// <summary>Writes a token whose body starts with a 16-bit length.</summary>
    void Sized(int token, Action<TdsWriter> body)
    {
        var w = new TdsWriter(); body(w);
        B(token); U16((int)w.Buf.Length); Bytes(w.Buf.ToArray());
    }

    public void EnvChange(int type, string nv, string old) => Sized(0xE3, w => { w.B(type); w.BVarChar(nv); w.BVarChar(old); });
    public void EnvCollation() => Sized(0xE3, w => { w.B(7); w.B(5); w.Bytes(Collation); w.B(0); });
    public void LoginAck(uint tdsVersion) => Sized(0xAD, w =>
    {
        // The client's own TDS version is echoed back, whereas SQL Server answers with the version
        // it negotiates; the program name and version that follow are fixed.
        w.B(1); w.B((int)(tdsVersion >> 24)); w.B((int)(tdsVersion >> 16)); w.B((int)(tdsVersion >> 8)); w.B((int)tdsVersion);
        w.BVarChar("Microsoft SQL Server"); w.B(8); w.B(0); w.B(2039 >> 8); w.B(2039 & 0xFF);
    });
    /// <summary>ERROR or INFO token; before LOGINACK the client reads a 2-byte line number.</summary>
    public void Message(bool error, int number, int state, int cls, string msg, string server, int line, bool preLogin = false) => Sized(error ? 0xAA : 0xAB, w =>
    {
        w.U32(number); w.B(state); w.B(cls); w.UsVarChar(msg); w.BVarChar(server); w.BVarChar("");
        if (preLogin) w.U16(line); else w.U32(line);
    });
    public const int More = 1, Error = 2, Count = 0x10, Attn = 0x20;
    public void Done(int status, int curCmd, long rows, int token = 0xFD) { B(token); U16(status); U16(curCmd); U64(rows); }

    public void Result(ResultSet rs)
    {
        var plp = new bool[rs.Cols.Count];
        for (int i = 0; i < rs.Cols.Count; i++)
            plp[i] = rs.Cols[i].Kind == Kind.NVarChar && rs.Rows.Any(r => r[i] is string s && s.Length > 4000)
                  || rs.Cols[i].Kind == Kind.VarBinary && rs.Rows.Any(r => r[i] is byte[] b && b.Length > 8000);
        B(0x81); U16(rs.Cols.Count);
        for (int i = 0; i < rs.Cols.Count; i++)
        {
            var c = rs.Cols[i];
            // Every column is flagged nullable, whereas SQL Server reports each column's real
            // nullability.
            U32(0); U16(0x09); // user type, flags: nullable | updateable-unknown
            switch (c.Kind)
            {
                case Kind.Int1: B(0x26); B(1); break;
                case Kind.Int2: B(0x26); B(2); break;
                case Kind.Int4: B(0x26); B(4); break;
                case Kind.Int8: B(0x26); B(8); break;
                case Kind.Bit: B(0x68); B(1); break;
                case Kind.Float: B(0x6D); B(8); break;
                case Kind.DateTime: B(0x6F); B(8); break;
                case Kind.NVarChar: B(0xE7); U16(plp[i] ? 0xFFFF : 8000); Bytes(Collation); break;
                case Kind.VarBinary: B(0xA5); U16(plp[i] ? 0xFFFF : 8000); break;
            }
            BVarChar(c.Name);
        }
        foreach (var row in rs.Rows)
        {
            B(0xD1);
            for (int i = 0; i < rs.Cols.Count; i++) Value(rs.Cols[i].Kind, row[i], plp[i]);
        }
    }

    void Value(Kind k, object v, bool plp)
    {
        if (v == null || v is DBNull)
        {
            if (plp) U64(-1);
            else if (k == Kind.NVarChar || k == Kind.VarBinary) U16(0xFFFF);
            else B(0);
            return;
        }
        switch (k)
        {
            case Kind.Int1: B(1); B((int)Conv.ToLong(v)); break;
            case Kind.Int2: B(2); U16((int)Conv.ToLong(v)); break;
            case Kind.Int4: B(4); U32(Conv.ToLong(v)); break;
            case Kind.Int8: B(8); U64(Conv.ToLong(v)); break;
            case Kind.Bit: B(1); B(Conv.ToLong(v) != 0 ? 1 : 0); break;
            case Kind.Float: B(8); U64(BitConverter.DoubleToInt64Bits(Conv.ToDouble(v))); break;
            case Kind.DateTime:
                var d = Conv.ToDate(v); var day = (d.Date - new DateTime(1900, 1, 1)).Days;
                B(8); U32(day); U32((long)Math.Round((d - d.Date).TotalMilliseconds * 0.3)); break;
            default:
                var bytes = k == Kind.VarBinary ? (v as byte[] ?? Encoding.UTF8.GetBytes(Conv.ToStr(v))) : Encoding.Unicode.GetBytes(Conv.ToStr(v));
                if (plp) { U64(bytes.Length); if (bytes.Length > 0) { U32(bytes.Length); Bytes(bytes); } U32(0); }
                else { U16(bytes.Length); Bytes(bytes); }
                break;
        }
    }
}

/// <summary>Reads and writes TDS packets on one socket.</summary>
public class TdsStream
{
    readonly NetworkStream ns;
    public int PacketSize = 4096;
    public int Spid;
    public TdsStream(Socket s) { ns = new NetworkStream(s, true); }

    void ReadFull(byte[] b, int n)
    {
        for (int o = 0; o < n;) { int r = ns.Read(b, o, n - o); if (r <= 0) throw new EndOfStreamException(); o += r; }
    }

    /// <summary>Reads one message (all packets up to end-of-message); returns its type.</summary>
    public (int type, byte[] data, bool reset) Read()
    {
        var ms = new MemoryStream(); var h = new byte[8]; int type; bool? reset = null;
        while (true)
        {
            ReadFull(h, 8); type = h[0]; reset ??= (h[1] & 0x08) != 0;
            int len = (h[2] << 8) | h[3];
            var body = new byte[len - 8]; ReadFull(body, body.Length); ms.Write(body);
            if ((h[1] & 1) != 0) break;
        }
        return (type, ms.ToArray(), reset == true);
    }

    public void Send(TdsWriter w, int type = 4)
    {
        var data = w.Buf.ToArray(); int max = PacketSize - 8, id = 1, off = 0;
        lock (this)
        {
            do
            {
                int n = Math.Min(max, data.Length - off); bool last = off + n >= data.Length;
                var p = new byte[n + 8];
                p[0] = (byte)type; p[1] = (byte)(last ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                p[4] = (byte)(Spid >> 8); p[5] = (byte)Spid; p[6] = (byte)id++;
                Array.Copy(data, off, p, 8, n); ns.Write(p); off += n;
            } while (off < data.Length);
        }
    }

    /// <summary>A packet (not the last of its message) holding only a language ENVCHANGE that repeats the current language.</summary>
    public void SendBeat()
    {
        var w = new TdsWriter(); w.EnvChange(2, "us_english", "us_english");
        var p = new byte[] { 4, 0, 0, 0, (byte)(Spid >> 8), (byte)Spid, 1, 0 }.Concat(w.Buf.ToArray()).ToArray(); p[3] = (byte)p.Length;
        lock (this) ns.Write(p);
    }

    public static byte[] PreloginReply()
    {
        // options: VERSION(0) 6 bytes, ENCRYPTION(1) 1 byte = ENCRYPT_NOT_SUP, INSTOPT(2), THREADID(3), MARS(4)
        var opts = new (int id, byte[] val)[] { (0, new byte[] { 8, 0, 0x07, 0xF7, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[0]), (4, new byte[] { 0 }) };
        // The reply is the same whatever the client offered and never allows encryption, whereas
        // SQL Server can negotiate TLS.
        var ms = new MemoryStream(); int off = opts.Length * 5 + 1;
        foreach (var (id, val) in opts) { ms.WriteByte((byte)id); ms.WriteByte((byte)(off >> 8)); ms.WriteByte((byte)off); ms.WriteByte(0); ms.WriteByte((byte)val.Length); off += val.Length; }
        ms.WriteByte(0xFF);
        foreach (var (_, val) in opts) ms.Write(val);
        return ms.ToArray();
    }
}

/// <summary>The fields of a LOGIN7 message that matter here.</summary>
public class Login7
{
    public uint TdsVersion; public int PacketSize, ClientPid;
    public string Host, User, Password, App, Database;
    public Login7(byte[] d)
    {
        TdsVersion = BitConverter.ToUInt32(d, 4); PacketSize = BitConverter.ToInt32(d, 8); ClientPid = BitConverter.ToInt32(d, 16);
        string Str(int at) { int o = BitConverter.ToUInt16(d, at), n = BitConverter.ToUInt16(d, at + 2); return Encoding.Unicode.GetString(d, o, n * 2); }
        Host = Str(36); User = Str(40); App = Str(48); Database = Str(68);
        int po = BitConverter.ToUInt16(d, 44), pn = BitConverter.ToUInt16(d, 46);
        var pw = new byte[pn * 2];
        for (int i = 0; i < pw.Length; i++) { int x = d[po + i] ^ 0xA5; pw[i] = (byte)(((x & 0x0F) << 4) | (x >> 4)); }
        Password = Encoding.Unicode.GetString(pw);
    }
}
