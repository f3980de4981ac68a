// Stand-in for Microsoft SQL Server: command line, listener, drive mapping, master catalog and client sessions.
// Usage: dotnet run --project stubs/SqlServerStandIn -- --port N --root DIR --login user:pw [--login u2:pw2] [--name SERVER]
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using Microsoft.Data.Sqlite;

namespace StandIn;

public class SqlError : Exception
{
    public int Number, Class; public bool Abort;
    public SqlError(int number, string msg, int cls = 16, bool abort = false) : base(msg) { Number = number; Class = cls; Abort = abort; }
}

public record DbEntry(int Dbid, string Name, string File, string Crdate, int Cmptlevel, int Status);

public static class Server
{
    public static string Root, Name = "STANDIN";
    public static int Port;
    public static Dictionary<string, string> Logins = new(StringComparer.OrdinalIgnoreCase);
    public static readonly List<Session> Sessions = new();
    public static readonly object CatalogLock = new();
    static int nextSpid = 51;
    public static string MasterFile => $@"C:\MSSQL\master_{Port}.mdf";

    public static void Main(string[] args)
    {
        for (int i = 0; i + 1 < args.Length; i += 2)
            switch (args[i])
            {
                case "--port": Port = int.Parse(args[i + 1]); break;
                case "--root": Root = Path.GetFullPath(args[i + 1]); break;
                case "--name": Name = args[i + 1]; break;
                case "--login": var p = args[i + 1].Split(':', 2); Logins[p[0]] = p.Length > 1 ? p[1] : ""; break;
                default: Console.Error.WriteLine("unknown option " + args[i]); Environment.Exit(2); break;
            }
        if (Port == 0 || Root == null) { Console.Error.WriteLine("usage: --port N --root DIR --login user:password [--name SERVER]"); Environment.Exit(2); }
        Directory.CreateDirectory(Path.Combine(Root, "C"));
        if (!File.Exists(Map(MasterFile)))
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Map(MasterFile)));
            var log = Path.ChangeExtension(MasterFile, ".ldf");
            Store.CreateFiles("master", new List<FileRow> { new(1, 1, 512, -1, 10, 0x100002, "master", MasterFile), new(2, 0, 128, -1, 10, 0x100042, "mastlog", log) });
            using var c = Store.Open(Map(MasterFile));
            Store.Exec(c, "CREATE TABLE __sysdatabases (dbid INTEGER PRIMARY KEY, name TEXT COLLATE TSQL UNIQUE, filename TEXT, crdate TEXT, cmptlevel INTEGER, status INTEGER)");
            Store.Exec(c, "INSERT INTO __sysdatabases VALUES (1, 'master', $f, $d, 80, 24)", ("$f", MasterFile), ("$d", Conv.Now()));
        }
        // Binds only to the loopback address, so unlike SQL Server, no client on another machine
        // can connect.
        var listener = new TcpListener(IPAddress.Loopback, Port);
        listener.Start();
        Console.WriteLine($"listening on 127.0.0.1:{Port}");
        Console.Out.Flush();
        while (true)
        {
            var sock = listener.AcceptSocket();
            Session s;
            lock (Sessions) { s = new Session(sock, nextSpid++); Sessions.Add(s); }
            new Thread(s.Run) { IsBackground = true }.Start();
        }
    }

    /// <summary>Maps a server path (C:\Data\x.mdf) to the local file under the root, matching existing names case-insensitively.</summary>
    public static string Map(string win)
    {
        win = (win ?? "").Trim().Trim('"').Replace('/', '\\');
        string drive = "C", rest = win;
        if (win.Length >= 2 && win[1] == ':') { drive = win.Substring(0, 1).ToUpperInvariant(); rest = win.Substring(2); }
        var path = Path.Combine(Root, drive);
        foreach (var part in rest.Split('\\', StringSplitOptions.RemoveEmptyEntries))
        {
            if (part == ".") continue;
            if (part == "..") { path = Path.GetDirectoryName(path); continue; }
            var next = Path.Combine(path, part);
            if (!Path.Exists(next) && Directory.Exists(path))
                next = Directory.EnumerateFileSystemEntries(path).FirstOrDefault(e => string.Equals(Path.GetFileName(e), part, StringComparison.OrdinalIgnoreCase)) ?? next;
            path = next;
        }
        return path;
    }

    public static List<DbEntry> Databases()
    {
        lock (CatalogLock)
        {
            using var c = Store.Open(Map(MasterFile));
            return Store.Query(c, "SELECT dbid, name, filename, crdate, cmptlevel, status FROM __sysdatabases ORDER BY dbid").Rows
                .Select(r => new DbEntry((int)(long)r[0], (string)r[1], (string)r[2], (string)r[3], (int)(long)r[4], (int)(long)r[5])).ToList();
        }
    }

    public static DbEntry Db(string name) => Databases().FirstOrDefault(d => d.Name.Equals(name?.Trim('[', ']'), StringComparison.OrdinalIgnoreCase));
    public static DbEntry Db(int id) => Databases().FirstOrDefault(d => d.Dbid == id);

    public static void Catalog(string sql, params (string, object)[] ps)
    {
        lock (CatalogLock) { using var c = Store.Open(Map(MasterFile)); Store.Exec(c, sql, ps); }
    }

    public static int AddDb(string name, string file, int dbid = 0)
    {
        lock (CatalogLock)
        {
            var used = Databases().Select(d => d.Dbid).ToHashSet();
            if (dbid == 0) { dbid = 5; while (used.Contains(dbid)) dbid++; }
            Catalog("INSERT INTO __sysdatabases VALUES ($i, $n, $f, $d, 80, 24)", ("$i", dbid), ("$n", name), ("$f", file), ("$d", Conv.Now()));
            return dbid;
        }
    }

    /// <summary>Sessions other than 'self' whose current database is dbid.</summary>
    public static bool InUse(int dbid, Session self)
    {
        lock (Sessions) return Sessions.Any(s => s != self && s.Dbid == dbid);
    }
}

public class Session
{
    public int Spid, ClientPid, Dbid = 1;
    string loginDb;
    public string User = "", Host = "", App = "", LastBatch = "", Cmd = "AWAITING COMMAND", Status = "sleeping";
    public DateTime LoginTime = DateTime.Now, LastBatchTime = DateTime.Now;
    public SqliteConnection Conn;
    readonly Socket sock;
    readonly TdsStream tds;
    CancellationTokenSource cts;
    Task running;

    public Session(Socket s, int spid) { sock = s; Spid = spid; tds = new TdsStream(s) { Spid = spid }; }

    public string DbName => Server.Db(Dbid)?.Name ?? "master";

    /// <summary>A harmless unfinished packet: lets Mono's managed SNI, which sends attention only between reads, cancel a long wait.</summary>
    public void Heartbeat() { try { tds.SendBeat(); } catch { } }

    /// <summary>KILL: the session leaves the process list at once; like a real server's killed connection, the client
    /// learns it with its next request, which gets no answer but the closed connection.</summary>
    public bool Killed;
    public void Kill() { Killed = true; cts?.Cancel(); lock (Server.Sessions) Server.Sessions.Remove(this); }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, data, reset) = tds.Read();
                if (Killed) break;
                if (Environment.GetEnvironmentVariable("STANDIN_TRACE") != null) Console.Error.WriteLine($"{DateTime.Now:HH:mm:ss.fff} spid {Spid} got type {type} len {data.Length}");
                if (type == 0x12) { var w = new TdsWriter(); w.Bytes(TdsStream.PreloginReply()); tds.Send(w); }
                else if (type == 0x10) { if (!Login(new Login7(data))) break; }
                else if (type == 0x06)
                {
                    cts?.Cancel(); Wait();
                    var w = new TdsWriter(); w.Done(TdsWriter.Attn, 0, 0); tds.Send(w);
                }
                else
                {
                    Wait();
                    var c = cts = new CancellationTokenSource();
                    if (reset) Use(Server.Db(loginDb) ?? Server.Db(1)); // sp_reset_connection of a pooled connection
                    running = Task.Run(() => Handle(type, data, c.Token));
                }
            }
        }
        catch (Exception e) when (e is IOException || e is EndOfStreamException || e is SocketException || e is ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
        finally
        {
            lock (Server.Sessions) Server.Sessions.Remove(this);
            Wait();
            Conn?.Dispose();
            sock.Close();
        }
    }

    void Wait() { try { running?.Wait(); } catch (AggregateException) { } }

    bool Login(Login7 l)
    {
        var w = new TdsWriter();
        User = l.User; Host = l.Host; App = l.App; ClientPid = l.ClientPid;
        if (!Server.Logins.TryGetValue(l.User, out var pw) || pw != l.Password)
        {
            w.Message(true, 18456, 1, 14, $"Login failed for user '{l.User}'.", Server.Name, 1, true);
            w.Done(TdsWriter.Error, 0, 0); tds.Send(w); return false;
        }
        var dbName = string.IsNullOrEmpty(l.Database) ? "master" : l.Database;
        var db = Server.Db(dbName);
        if (db == null)
        {
            w.Message(true, 4060, 1, 11, $"Cannot open database requested in login '{dbName}'. Login fails.", Server.Name, 1, true);
            w.Message(true, 18456, 1, 14, $"Login failed for user '{l.User}'.", Server.Name, 1, true);
            w.Done(TdsWriter.Error, 0, 0); tds.Send(w); return false;
        }
        Use(db); loginDb = db.Name;
        w.EnvChange(1, db.Name, "master");
        w.Message(false, 5701, 2, 0, $"Changed database context to '{db.Name}'.", Server.Name, 1);
        w.EnvCollation();
        w.EnvChange(2, "us_english", "");
        w.Message(false, 5703, 1, 0, "Changed language setting to us_english.", Server.Name, 1);
        w.LoginAck(l.TdsVersion);
        int size = l.PacketSize is >= 512 and <= 32767 ? l.PacketSize : 4096;
        w.EnvChange(4, size.ToString(), "4096");
        w.Done(0, 0, 0);
        tds.Send(w);
        tds.PacketSize = size;
        return true;
    }

    public void Use(DbEntry db)
    {
        var c = Store.Open(Server.Map(db.File));
        Conn?.Dispose(); Conn = c; Dbid = db.Dbid;
    }

    void Handle(int type, byte[] data, CancellationToken ct)
    {
        var w = new TdsWriter();
        LastBatchTime = DateTime.Now;
        if (type == 0x01)
        {
            int skip = data.Length >= 4 ? BitConverter.ToInt32(data, 0) : 0;
            if (skip < 4 || skip > data.Length) skip = 0; // no ALL_HEADERS before TDS 7.2
            var sql = System.Text.Encoding.Unicode.GetString(data, skip, data.Length - skip);
            LastBatch = sql; Status = "runnable";
            try { new Batch(this, w, ct).Run(sql); }
            catch (OperationCanceledException) { }
            catch (Exception e) { Console.Error.WriteLine(e); w.Message(true, 50000, 1, 16, e.Message, Server.Name, 1); w.Done(TdsWriter.Error, 0, 0); }
            finally { Status = "sleeping"; Cmd = "AWAITING COMMAND"; }
        }
        else
        {
            // Every request other than a SQL batch is refused here, including RPC calls such as
            // parameterized commands, which SQL Server executes.
            w.Message(true, 2812, 62, 16, "The stand-in only runs SQL batches (CommandType.Text without parameters).", Server.Name, 1);
            w.Done(TdsWriter.Error, 0, 0);
        }
        lock (tds) if (!ct.IsCancellationRequested) tds.Send(w);
    }
}

public static class Conv
{
    public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    public static string Now() => Date(DateTime.Now);
    public static string Date(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
    public static long ToLong(object v) => v switch
    {
        long l => l, int i => i, short s => s, byte b => b, bool b => b ? 1 : 0, double d => (long)d,
        string s => long.TryParse(s.Trim(), NumberStyles.Any, Inv, out var l) ? l : (double.TryParse(s.Trim(), NumberStyles.Any, Inv, out var d) ? (long)d : 0),
        _ => Convert.ToInt64(v, Inv)
    };
    public static double ToDouble(object v) => v switch
    {
        string s => double.TryParse(s.Trim(), NumberStyles.Any, Inv, out var d) ? d : 0,
        _ => Convert.ToDouble(v, Inv)
    };
    public static DateTime ToDate(object v) => v switch
    {
        DateTime d => d,
        string s => DateTime.TryParse(s, Inv, DateTimeStyles.None, out var d) ? d : new DateTime(1900, 1, 1),
        double n => new DateTime(1900, 1, 1).AddDays(n),
        long n => new DateTime(1900, 1, 1).AddDays(n),
        _ => new DateTime(1900, 1, 1)
    };
    public static string ToStr(object v) => v switch
    {
        null or DBNull => null, double d => d.ToString("0.###############", Inv), DateTime d => Date(d),
        byte[] b => "0x" + Convert.ToHexString(b), _ => Convert.ToString(v, Inv)
    };
}
