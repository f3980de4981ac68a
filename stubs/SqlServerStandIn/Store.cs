// Stand-in for Microsoft SQL Server: database files (SQLite), their file rows, objects, system tables and T-SQL functions.
using System.Globalization;
using Microsoft.Data.Sqlite;

namespace StandIn;

public record FileRow(int Fileid, int Groupid, int Size, int Maxsize, int Growth, int Status, string Name, string Filename);
public record Obj(long Id, string Name, string Type, long Parent, string Crdate, string Text);

public static class Store
{
    public static SqliteConnection Open(string local)
    {
        var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = local, Pooling = false, DefaultTimeout = 30 }.ToString());
        c.Open();
        c.CreateCollation("TSQL", (a, b) => string.Compare(a.TrimEnd(), b.TrimEnd(), StringComparison.OrdinalIgnoreCase));
        Functions.Register(c);
        return c;
    }

    static SqliteCommand Cmd(SqliteConnection c, string sql, (string, object)[] ps)
    {
        var cmd = c.CreateCommand(); cmd.CommandText = sql;
        foreach (var (n, v) in ps) cmd.Parameters.AddWithValue(n, v ?? DBNull.Value);
        return cmd;
    }
    public static int Exec(SqliteConnection c, string sql, params (string, object)[] ps) { using var cmd = Cmd(c, sql, ps); return cmd.ExecuteNonQuery(); }
    public static object Scalar(SqliteConnection c, string sql, params (string, object)[] ps) { using var cmd = Cmd(c, sql, ps); var v = cmd.ExecuteScalar(); return v is DBNull ? null : v; }

    /// <summary>Runs a query; column kinds come from the declared SQL Server types, else from the values.</summary>
    public static ResultSet Query(SqliteConnection c, string sql, params (string, object)[] ps)
    {
        using var cmd = Cmd(c, sql, ps);
        using var r = cmd.ExecuteReader();
        var rs = new ResultSet(); var decl = new string[r.FieldCount];
        for (int i = 0; i < r.FieldCount; i++) { rs.Cols.Add(new Col(r.GetName(i), Kind.NVarChar)); try { decl[i] = r.GetDataTypeName(i); } catch { } }
        while (r.Read())
        {
            var row = new object[r.FieldCount];
            for (int i = 0; i < row.Length; i++) { row[i] = r.IsDBNull(i) ? null : r.GetValue(i); if (decl[i] == null) try { decl[i] = r.GetDataTypeName(i); } catch { } }
            rs.Rows.Add(row);
        }
        for (int i = 0; i < decl.Length; i++) rs.Cols[i].Kind = KindOf(decl[i], rs.Rows.Select(x => x[i]));
        return rs;
    }

    public static Kind KindOf(string decl, IEnumerable<object> values)
    {
        switch ((decl ?? "").ToLowerInvariant())
        {
            case "tinyint": return Kind.Int1;
            case "smallint": return Kind.Int2;
            case "int": case "integer" when decl == "integer": return Kind.Int4;
            case "bigint": return Kind.Int8;
            case "bit": return Kind.Bit;
            case "float": case "real" when decl == "real": case "money": case "smallmoney": case "decimal": case "numeric": return Kind.Float;
            case "datetime": case "smalldatetime": case "date": case "datetime2": return Kind.DateTime;
            case "binary": case "varbinary": case "image": case "timestamp": return Kind.VarBinary;
            case "integer": case "real": case "text" when decl == "TEXT": case "blob": case "":
                var vs = values.Where(v => v != null).ToList();
                if (vs.Count == 0) return Kind.NVarChar;
                if (vs.All(v => v is long)) return vs.All(v => (long)v is >= int.MinValue and <= int.MaxValue) ? Kind.Int4 : Kind.Int8;
                if (vs.All(v => v is long || v is double)) return Kind.Float;
                if (vs.All(v => v is byte[])) return Kind.VarBinary;
                return Kind.NVarChar;
            default: return Kind.NVarChar;
        }
    }

    // ---- database files ----
    public static void CreateFiles(string dbName, List<FileRow> files)
    {
        using (var c = Open(Server.Map(files[0].Filename)))
        {
            Exec(c, "CREATE TABLE __sysfiles (fileid INTEGER PRIMARY KEY, groupid INTEGER, size INTEGER, maxsize INTEGER, growth INTEGER, status INTEGER, name TEXT, filename TEXT)");
            Exec(c, "CREATE TABLE __dbinfo (key TEXT PRIMARY KEY, value)");
            Exec(c, "CREATE TABLE __objects (id INTEGER PRIMARY KEY, name TEXT COLLATE TSQL, xtype TEXT, parent INTEGER, crdate TEXT, text TEXT)");
            SetFiles(c, files);
            SetInfo(c, "name", dbName); SetInfo(c, "logused", 0);
            SetInfo(c, "loginit", files.Where(f => f.Groupid == 0).Sum(f => f.Size));
        }
        foreach (var f in files.Where(f => f.Groupid == 0)) SizeFile(f);
    }

    public static void SizeFile(FileRow f)
    {
        using var fs = new FileStream(Server.Map(f.Filename), FileMode.OpenOrCreate);
        fs.SetLength((long)f.Size * 8192);
    }

    public static bool IsDbFile(string local)
    {
        if (!File.Exists(local)) return false;
        try { using var c = Open(local); return Scalar(c, "SELECT count(*) FROM sqlite_master WHERE name = '__sysfiles'") is long n && n == 1; }
        catch { return false; }
    }

    public static List<FileRow> Files(SqliteConnection c) =>
        Query(c, "SELECT fileid, groupid, size, maxsize, growth, status, name, filename FROM main.__sysfiles ORDER BY fileid").Rows
            .Select(r => new FileRow((int)(long)r[0], (int)(long)r[1], (int)(long)r[2], (int)(long)r[3], (int)(long)r[4], (int)(long)r[5], (string)r[6], (string)r[7])).ToList();

    public static void SetFiles(SqliteConnection c, IEnumerable<FileRow> files)
    {
        Exec(c, "DELETE FROM main.__sysfiles");
        foreach (var f in files)
            Exec(c, "INSERT INTO main.__sysfiles VALUES ($a,$b,$c,$d,$e,$f,$g,$h)", ("$a", f.Fileid), ("$b", f.Groupid), ("$c", f.Size), ("$d", f.Maxsize), ("$e", f.Growth), ("$f", f.Status), ("$g", f.Name), ("$h", f.Filename));
    }

    public static object Info(SqliteConnection c, string key) => Scalar(c, "SELECT value FROM main.__dbinfo WHERE key = $k", ("$k", key));
    public static void SetInfo(SqliteConnection c, string key, object v) => Exec(c, "INSERT OR REPLACE INTO main.__dbinfo VALUES ($k, $v)", ("$k", key), ("$v", v));

    /// <summary>Accounts log space for a write; grows the log file or refuses when it is full.</summary>
    public static void LogWrite(SqliteConnection c, string dbName, long bytes)
    {
        var used = Conv.ToLong(Info(c, "logused") ?? 0L) + bytes;
        var files = Files(c); var log = files.FirstOrDefault(f => f.Groupid == 0);
        if (log == null) return;
        var size = log.Size;
        while (used > (long)size * 8192)
        {
            int grow = (log.Status & 0x100000) != 0 ? Math.Max(8, size * log.Growth / 100) : log.Growth;
            if (grow <= 0 || (log.Maxsize != -1 && size >= log.Maxsize))
                throw new SqlError(9002, $"The log file for database '{dbName}' is full. Back up the transaction log for the database to free up some log space.", 17);
            size = log.Maxsize == -1 ? size + grow : Math.Min(size + grow, log.Maxsize);
        }
        if (size != log.Size) { log = log with { Size = size }; SetFiles(c, files.Select(f => f.Fileid == log.Fileid ? log : f)); SizeFile(log); }
        SetInfo(c, "logused", used);
    }

    // ---- objects (tables and views from SQLite's schema; triggers and procedures kept with their text) ----
    public static List<Obj> Objects(SqliteConnection c)
    {
        var schema = Query(c, "SELECT name, type FROM main.sqlite_master WHERE type IN ('table','view') AND name NOT LIKE '\\_\\_%' ESCAPE '\\' AND name NOT LIKE 'sqlite\\_%' ESCAPE '\\'").Rows;
        var objs = Query(c, "SELECT id, name, xtype, parent, crdate, text FROM main.__objects").Rows
            .Select(r => new Obj((long)r[0], (string)r[1], (string)r[2], (long)r[3], (string)r[4], r[5] as string)).ToList();
        bool changed = false;
        foreach (var o in objs.Where(o => (o.Type == "U" || o.Type == "V") && !schema.Any(s => Same((string)s[0], o.Name))))
        { Exec(c, "DELETE FROM main.__objects WHERE id = $i OR parent = $i", ("$i", o.Id)); changed = true; }
        foreach (var s in schema.Where(s => !objs.Any(o => Same(o.Name, (string)s[0]) && (o.Type == "U" || o.Type == "V"))))
        { AddObject(c, (string)s[0], (string)s[1] == "table" ? "U" : "V", 0, null); changed = true; }
        return changed ? Objects(c) : objs;
    }
    public static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

    public static long AddObject(SqliteConnection c, string name, string type, long parent, string text)
    {
        var id = Conv.ToLong(Scalar(c, "SELECT ifnull(max(id), 1977058000) + 16 FROM main.__objects") ?? 0L);
        Exec(c, "INSERT INTO main.__objects VALUES ($i, $n, $t, $p, $d, $x)", ("$i", id), ("$n", name), ("$t", type), ("$p", parent), ("$d", Conv.Now()), ("$x", text));
        return id;
    }

    // ---- system tables ----
    public static readonly (string name, int xtype, int length, int prec, int scale)[] Types =
    {
        ("image", 34, 16, 0, 0), ("text", 35, 16, 0, 0), ("uniqueidentifier", 36, 16, 0, 0), ("tinyint", 48, 1, 3, 0), ("smallint", 52, 2, 5, 0),
        ("int", 56, 4, 10, 0), ("smalldatetime", 58, 4, 16, 0), ("real", 59, 4, 24, 0), ("money", 60, 8, 19, 4), ("datetime", 61, 8, 23, 3),
        ("float", 62, 8, 53, 0), ("sql_variant", 98, 8016, 0, 0), ("ntext", 99, 16, 0, 0), ("bit", 104, 1, 1, 0), ("decimal", 106, 17, 38, 38),
        ("numeric", 108, 17, 38, 38), ("smallmoney", 122, 4, 10, 4), ("bigint", 127, 8, 19, 0), ("varbinary", 165, 8000, 8000, 0),
        ("varchar", 167, 8000, 8000, 0), ("binary", 173, 8000, 8000, 0), ("char", 175, 8000, 8000, 0), ("timestamp", 189, 8, 0, 0),
        ("nvarchar", 231, 8000, 4000, 0), ("nchar", 239, 8000, 4000, 0), ("sysname", 231, 256, 128, 0)
    };
    static int UserType(string n) => n == "sysname" ? 256 : Types.First(t => t.name == n).xtype;

    public static readonly Dictionary<string, string> SysColumns = new(StringComparer.OrdinalIgnoreCase)
    {
        ["sysdatabases"] = "name nvarchar(128), dbid int, sid varbinary(85), mode smallint, status int, status2 int, crdate datetime, reserved datetime, category int, cmptlevel tinyint, filename nvarchar(260), version smallint",
        ["sysfiles"] = "fileid int, groupid smallint, size int, maxsize int, growth int, status int, perf int, name nchar(128), filename nchar(260)",
        ["sysprocesses"] = "spid int, kpid smallint, blocked smallint, waittype binary(2), waittime int, lastwaittype nchar(32), dbid int, uid smallint, cpu int, physical_io bigint, memusage int, login_time datetime, last_batch datetime, ecid smallint, open_tran smallint, status nchar(30), hostname nchar(128), program_name nchar(128), hostprocess nchar(10), cmd nchar(16), nt_domain nchar(128), nt_username nchar(128), net_address nchar(12), net_library nchar(12), loginame nchar(128)",
        ["sysobjects"] = "name nvarchar(128), id int, xtype char(2), uid smallint, info smallint, status int, parent_obj int, crdate datetime, type char(2), userstat smallint, sysstat smallint, indexdel smallint, refdate datetime, version int, deltrig int, instrig int, updtrig int, seltrig int, category int, cache smallint",
        ["syscolumns"] = "name nvarchar(128), id int, xtype tinyint, typestat tinyint, xusertype smallint, length smallint, xprec tinyint, xscale tinyint, colid smallint, cdefault int, domain int, number smallint, colorder smallint, status tinyint, type tinyint, usertype smallint, prec smallint, scale int, iscomputed int, isoutparam int, isnullable int, collation nvarchar(128)",
        ["systypes"] = "name nvarchar(128), xtype tinyint, status tinyint, xusertype smallint, length smallint, xprec tinyint, xscale tinyint, tdefault int, domain int, uid smallint, usertype smallint, variable bit, allownulls bit, type tinyint, prec smallint, scale tinyint, collation nvarchar(128)",
        ["syscomments"] = "id int, number smallint, colid smallint, status smallint, texttype smallint, language smallint, encrypted bit, compressed bit, text nvarchar(4000)",
        ["tables"] = "TABLE_CATALOG nvarchar(128), TABLE_SCHEMA nvarchar(128), TABLE_NAME nvarchar(128), TABLE_TYPE varchar(10)",
    };

    /// <summary>Rows of a system table of database 'db' (whose file is open as c), from the real state.</summary>
    public static IEnumerable<object[]> SysRows(string table, DbEntry db, SqliteConnection c)
    {
        switch (table.ToLowerInvariant())
        {
            case "sysdatabases":
                // The sid, mode, status2, category and version columns are fixed values in this
                // stub, while SQL Server fills them from each database's actual state.
                return Server.Databases().Select(d => new object[] { d.Name, d.Dbid, new byte[] { 1 }, 0, d.Status, 0, d.Crdate, d.Crdate, 0, d.Cmptlevel, d.File, 539 });
            case "sysfiles":
                return Files(c).Select(f => new object[] { f.Fileid, f.Groupid, f.Groupid == 1 ? Math.Max(f.Size, (int)((new FileInfo(Server.Map(f.Filename)).Length + 8191) / 8192)) : f.Size, f.Maxsize, f.Growth, f.Status, 0, f.Name, f.Filename });
            case "sysprocesses":
                lock (Server.Sessions)
                    return Server.Sessions.Select(s => new object[] { s.Spid, 0, 0, new byte[2], 0, "MISCELLANEOUS", s.Dbid, 1, 0, 0L, 0, Conv.Date(s.LoginTime), Conv.Date(s.LastBatchTime), 0, 0,
                        s.Status, s.Host, s.App, s.ClientPid.ToString(), s.Cmd, "", "", "", "TCP/IP", s.User }).ToList();
            case "sysobjects":
                var objs = Objects(c);
                return objs.Select(o =>
                {
                    long trig = o.Type == "U" ? objs.Where(t => t.Type == "TR" && t.Parent == o.Id).Select(t => t.Id).DefaultIfEmpty(0).Min() : 0;
                    int sysstat = o.Type switch { "U" => 3, "V" => 2, "TR" => 8, _ => 4 };
                    return new object[] { o.Name, o.Id, o.Type.PadRight(2), 1, 0, 0, o.Parent, o.Crdate, o.Type.PadRight(2), 0, sysstat, 0, o.Crdate, 0, o.Type == "TR" ? o.Parent : trig, trig, trig, 0, 0, 0 };
                }).ToList();
            case "syscolumns":
                var rows = new List<object[]>();
                foreach (var o in Objects(c).Where(o => o.Type is "U" or "V"))
                    foreach (var col in Query(c, $"PRAGMA main.table_info(\"{o.Name}\")").Rows)
                    {
                        var decl = ((string)col[2]).ToLowerInvariant().Trim(); int p = decl.IndexOf('(');
                        var tname = (p < 0 ? decl : decl.Substring(0, p)).Trim(); if (tname == "integer") tname = "int";
                        var t = Types.FirstOrDefault(x => x.name == tname); if (t.name == null) t = Types.First(x => x.name == "nvarchar");
                        int len = t.length;
                        if (p > 0 && int.TryParse(decl.Substring(p + 1).Split(',', ')')[0], out var n)) len = t.name is "nchar" or "nvarchar" ? n * 2 : t.name is "char" or "varchar" or "binary" or "varbinary" ? n : len;
                        else if (t.name is "char" or "varchar" or "binary" or "varbinary" or "nchar" or "nvarchar") len = t.name.StartsWith("n") ? 2 : 1;
                        int colid = (int)(long)col[0] + 1, nullable = (long)col[3] == 0 ? 1 : 0;
                        // Every character column gets the same fixed collation in this stub, while
                        // SQL Server reports the collation each column actually has.
                        rows.Add(new object[] { col[1], o.Id, t.xtype, 0, UserType(t.name), len, t.prec, t.scale, colid, 0, 0, 0, colid, nullable * 8, t.xtype, 0, t.prec, t.scale, 0, 0, nullable, t.name.Contains("char") ? "SQL_Latin1_General_CP1_CI_AS" : null });
                    }
                return rows;
            case "systypes":
                return Types.Select(t => new object[] { t.name, t.xtype, 0, UserType(t.name), t.length, t.prec, t.scale, 0, 0, 1, 0, t.name.Contains("var") ? 1 : 0, 1, 0, t.prec, t.scale, t.name.Contains("char") || t.name == "sysname" ? "SQL_Latin1_General_CP1_CI_AS" : null });
            case "syscomments":
                return Objects(c).Where(o => o.Text != null).SelectMany(o => Enumerable.Range(0, (o.Text.Length + 3999) / 4000)
                    .Select(i => new object[] { o.Id, 1, i + 1, 0, 2, 0, 0, 0, o.Text.Substring(i * 4000, Math.Min(4000, o.Text.Length - i * 4000)) })).ToList();
            case "tables":
                return Objects(c).Where(o => o.Type is "U" or "V").Select(o => new object[] { db.Name, "dbo", o.Name, o.Type == "U" ? "BASE TABLE" : "VIEW" }).ToList();
        }
        return new List<object[]>();
    }
}

/// <summary>T-SQL functions that SQLite lacks, registered on every connection.</summary>
public static class Functions
{
    static object N(object v) => v is DBNull ? null : v;
    static bool Null(object[] a) => a.Any(x => x == null || x is DBNull);

    public static void Register(SqliteConnection c)
    {
        void F(string name, Func<object[], object> f) => c.CreateFunction(name, (object[] a) => { for (int i = 0; i < a.Length; i++) a[i] = N(a[i]); return f(a) ?? DBNull.Value; }, false);
        F("getdate", a => Conv.Now());
        F("len", a => Null(a) ? null : (long)Conv.ToStr(a[0]).TrimEnd().Length);
        // For strings this stub returns the character count, while SQL Server DATALENGTH returns
        // bytes, which is two per character for nvarchar.
        F("datalength", a => Null(a) ? null : a[0] is byte[] b ? b.Length : (long)Conv.ToStr(a[0]).Length);
        // A negative length gives an empty string in this stub, while SQL Server LEFT and RIGHT
        // raise an error for it.
        F("__left", a => Null(a) ? null : new string(Conv.ToStr(a[0]).Take((int)Conv.ToLong(a[1])).ToArray()));
        F("__right", a => Null(a) ? null : new string(Conv.ToStr(a[0]).TakeLast((int)Conv.ToLong(a[1])).ToArray()));
        // A negative count throws in this stub, while SQL Server SPACE returns NULL.
        F("space", a => Null(a) ? null : new string(' ', (int)Conv.ToLong(a[0])));
        F("power", a => Null(a) ? null : a[0] is long x && a[1] is long y && y >= 0 ? (long)Math.Pow(x, y) : Math.Pow(Conv.ToDouble(a[0]), Conv.ToDouble(a[1])));
        F("floor", a => Null(a) ? null : a[0] is long ? a[0] : Math.Floor(Conv.ToDouble(a[0])));
        F("ceiling", a => Null(a) ? null : a[0] is long ? a[0] : Math.Ceiling(Conv.ToDouble(a[0])));
        F("isnumeric", a => a[0] != null && double.TryParse(Conv.ToStr(a[0]), NumberStyles.Any, Conv.Inv, out _) ? 1L : 0L);
        F("__add", a => Null(a) ? null : a[0] is string || a[1] is string ? Conv.ToStr(a[0]) + Conv.ToStr(a[1])
            : a[0] is long x && a[1] is long y ? x + y : Conv.ToDouble(a[0]) + Conv.ToDouble(a[1]));
        F("__convert", a => Convert((string)a[0], a[1]));
        F("year", a => Null(a) ? null : (long)Conv.ToDate(a[0]).Year);
        F("month", a => Null(a) ? null : (long)Conv.ToDate(a[0]).Month);
        F("day", a => Null(a) ? null : (long)Conv.ToDate(a[0]).Day);
        // current_user is always "dbo" in this stub, while SQL Server returns the session's actual
        // user name in the database.
        foreach (var n in new[] { "suser_name", "current_user" }) F(n, a => n.StartsWith("suser") ? Batch.Current?.S.User : "dbo");
        F("object_id", a => a[0] == null ? null : Batch.Current?.Objs().FirstOrDefault(o => Store.Same(o.Name, Conv.ToStr(a[0]).Split('.').Last().Trim('[', ']')))?.Id);
        F("objectproperty", a =>
        {
            var o = a[0] == null ? null : Batch.Current?.Objs().FirstOrDefault(x => x.Id == Conv.ToLong(a[0]));
            if (o == null) return null;
            return (Conv.ToStr(a[1]) ?? "").ToLowerInvariant() switch
            {
                "isusertable" or "istable" => o.Type == "U" ? 1L : 0L, "isview" => o.Type == "V" ? 1L : 0L, "istrigger" => o.Type == "TR" ? 1L : 0L,
                "isprocedure" => o.Type == "P" ? 1L : 0L, "ismsshipped" or "isdefaultcnst" or "isconstraint" or "issystemtable" => 0L, "ownerid" => 1L, _ => null
            };
        });
        F("databaseproperty", a => DbProperty(Conv.ToStr(a[0]), Conv.ToStr(a[1])));
    }

    static readonly (string prop, int bit)[] StatusBits =
    {
        ("isautoclose", 1), ("isselectintobulkcopy", 4), ("istrunclog", 8), ("istornpagedetectionenabled", 16), ("isinload", 32), ("isnotrecovered", 64),
        ("isinrecovery", 128), ("issuspect", 256), ("isoffline", 512), ("isreadonly", 1024), ("isdboonly", 2048), ("issingleuser", 4096),
        ("isemergencymode", 32768), ("isinstandby", 2097152), ("isautoshrink", 4194304), ("isshutdown", 1 << 29)
    };

    public static object DbProperty(string name, string prop)
    {
        var db = Server.Db(name); prop = (prop ?? "").ToLowerInvariant();
        if (db == null) return null;
        // isdetached is always 0 and version is a fixed value in this stub, while SQL Server takes
        // both from the database itself.
        if (prop == "isdetached") return 0L;
        if (prop == "version") return 539L;
        var b = StatusBits.FirstOrDefault(s => s.prop == prop);
        return b.prop == null ? null : (db.Status & b.bit) != 0 ? 1L : 0L;
    }

    static object Convert(string type, object v)
    {
        if (v == null) return null;
        type = type.ToLowerInvariant(); int p = type.IndexOf('('); var baseType = (p < 0 ? type : type.Substring(0, p)).Trim();
        int len = p > 0 && int.TryParse(type.Substring(p + 1).Split(',', ')')[0], out var n) ? n : 30;
        switch (baseType)
        {
            case "int": case "smallint": case "tinyint": case "bigint": case "bit": return Conv.ToLong(v);
            case "float": case "real": case "money": case "decimal": case "numeric": case "smallmoney": return Conv.ToDouble(v);
            case "datetime": case "smalldatetime": return Conv.Date(Conv.ToDate(v));
            case "char": case "varchar": case "nchar": case "nvarchar":
                string s = Conv.ToStr(v);
                if (s.Length > len) s = s.Substring(0, len);
                return baseType.EndsWith("char") && !baseType.Contains("var") ? s.PadRight(len) : s;
            default: return v;
        }
    }
}
