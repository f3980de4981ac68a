// Stand-in for Microsoft SQL Server: database administration (CREATE/ALTER/DROP DATABASE, BACKUP, RESTORE, DBCC) and system procedures.
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace StandIn;

public partial class Batch
{
    const int Pct = 0x100000;
    string Name(IdentifierOrValueExpression x) => x.Identifier?.Value ?? Conv.ToStr(Eval(x.ValueExpression));
    static SqlError NoDb(string n) => new(911, $"Could not locate entry in sysdatabases for database '{n}'. No entry found with that name. Make sure that the name is entered correctly.");
    static SqlError NoFile(string f, int os = 2) => new(5120, $"Unable to open the physical file \"{f}\". Operating system error {os}: \"{os}({(os == 2 ? "The system cannot find the file specified." : "The process cannot access the file because it is being used by another process.")})\".");
    static int Pages(Literal l, MemoryUnit u)
    {
        var v = Conv.ToDouble(l.Value);
        return (int)Math.Ceiling(u switch { MemoryUnit.KB => v / 8, MemoryUnit.GB => v * 131072, MemoryUnit.TB => v * 134217728, MemoryUnit.Bytes => v / 8192, _ => v * 128 });
    }

    /// <summary>Applies the options of a file declaration (NAME, FILENAME, SIZE, MAXSIZE, FILEGROWTH) to a file row.</summary>
    FileRow Apply(FileRow f, FileDeclaration d, bool alter)
    {
        foreach (var o in d.Options)
            switch (o)
            {
                case NameFileDeclarationOption n: f = f with { Name = Name(n.LogicalFileName) }; break;
                case FileNameFileDeclarationOption n: f = f with { Filename = n.OSFileName.Value }; break;
                case SizeFileDeclarationOption s:
                    var size = Pages(s.Size, s.Units);
                    if (alter && size <= f.Size) throw new SqlError(5039, "MODIFY FILE failed. Specified size is less than current size.");
                    f = f with { Size = size }; break;
                case MaxSizeFileDeclarationOption m: f = f with { Maxsize = m.Unlimited ? -1 : Pages(m.MaxSize, m.Units) }; break;
                case FileGrowthFileDeclarationOption g:
                    f = g.Units == MemoryUnit.Percent ? f with { Growth = (int)Conv.ToLong(g.GrowthIncrement.Value), Status = f.Status | Pct }
                        : f with { Growth = Pages(g.GrowthIncrement, g.Units), Status = f.Status & ~Pct };
                    break;
            }
        return f;
    }

    /// <summary>Local files of every database, to see which database uses a file.</summary>
    static string UsedBy(string local, DbEntry except)
    {
        foreach (var d in Server.Databases().Where(d => d.Dbid != except?.Dbid))
        {
            if (Server.Map(d.File) == local) return d.Name;
            try { using var c = Store.Open(Server.Map(d.File)); if (Store.Files(c).Any(f => Server.Map(f.Filename) == local)) return d.Name; } catch { }
        }
        return null;
    }

    T WithDb<T>(DbEntry db, Func<SqliteConnection, T> f)
    {
        if (db.Dbid == S.Dbid) return f(S.Conn);
        using var c = Store.Open(Server.Map(db.File)); return f(c);
    }

    bool Admin(TSqlStatement st)
    {
        switch (st)
        {
            case CreateDatabaseStatement cd:
                {
                    var name = cd.DatabaseName.Value;
                    if (Server.Db(name) != null) throw new SqlError(1801, $"Database '{name}' already exists.");
                    var files = new List<FileRow>();
                    var decl = cd.FileGroups.SelectMany(g => g.FileDeclarations).ToList();
                    // Without file declarations this stub puts the data file under a fixed C:\Data
                    // folder, unlike SQL Server, which uses the instance's default data location.
                    if (decl.Count == 0) { Directory.CreateDirectory(Server.Map(@"C:\Data")); files.Add(new FileRow(1, 1, 128, -1, 10, 2 | Pct, name, $@"C:\Data\{name}.mdf")); }
                    foreach (var d in decl) files.Add(Apply(new FileRow(files.Count + 1, 1, 128, -1, 10, 2 | Pct, name, null), d, false));
                    if (cd.LogOn.Count == 0)
                    {
                        var dir = files[0].Filename.Substring(0, Math.Max(0, files[0].Filename.LastIndexOf('\\')));
                        files.Add(new FileRow(files.Count + 1, 0, 128, -1, 10, 0x42 | Pct, name + "_log", $@"{dir}\{name}_log.LDF"));
                    }
                    foreach (var d in cd.LogOn) files.Add(Apply(new FileRow(files.Count + 1, 0, 128, -1, 10, 0x42 | Pct, name + "_log", null), d, false));
                    foreach (var f in files)
                    {
                        var local = Server.Map(f.Filename);
                        if (File.Exists(local)) throw new SqlError(5170, $"Cannot create file '{f.Filename}' because it already exists. Change the file path or the file name, and retry the operation.");
                        if (!Directory.Exists(Path.GetDirectoryName(local)))
                            throw new SqlError(5133, $"Directory lookup for the file \"{f.Filename}\" failed with the operating system error 3(The system cannot find the path specified.).");
                    }
                    Store.CreateFiles(name, files);
                    foreach (var f in files.Skip(1).Where(f => f.Groupid == 1)) Store.SizeFile(f);
                    Server.AddDb(name, files[0].Filename);
                    foreach (var f in files) Info($"The CREATE DATABASE process is allocating {f.Size / 128.0:0.00} MB on disk '{f.Name}'.", 1802);
                    return true;
                }
            case AlterDatabaseModifyFileStatement am:
                {
                    var db = Server.Db(am.DatabaseName.Value) ?? throw NoDb(am.DatabaseName.Value);
                    var logical = am.FileDeclaration.Options.OfType<NameFileDeclarationOption>().Select(n => Name(n.LogicalFileName)).FirstOrDefault();
                    WithDb(db, c =>
                    {
                        var files = Store.Files(c);
                        var f = files.FirstOrDefault(x => Store.Same(x.Name.Trim(), logical)) ?? throw new SqlError(5041, $"MODIFY FILE failed. File '{logical}' does not exist.");
                        var nf = Apply(f, am.FileDeclaration, true);
                        Store.SetFiles(c, files.Select(x => x.Fileid == f.Fileid ? nf : x));
                        if (nf.Fileid != 1) Store.SizeFile(nf);
                        return 0;
                    });
                    return true;
                }
            case DropDatabaseStatement dd:
                foreach (var id in dd.Databases)
                {
                    var db = Server.Db(id.Value) ?? throw new SqlError(3701, $"Cannot drop the database '{id.Value}', because it does not exist in the system catalog.");
                    if (db.Dbid == 1) throw new SqlError(3708, $"Cannot drop the database '{db.Name}' because it is a system database.");
                    if (Server.InUse(db.Dbid, null)) throw new SqlError(3702, $"Cannot drop database \"{db.Name}\" because it is currently in use.");
                    var files = WithDb(db, Store.Files);
                    Server.Catalog("DELETE FROM __sysdatabases WHERE dbid = $i", ("$i", db.Dbid));
                    foreach (var f in files) File.Delete(Server.Map(f.Filename));
                    Info($"Deleting database file '{files[0].Filename}'.");
                }
                return true;
            case BackupDatabaseStatement bd: Backup(Name(bd.DatabaseName), bd.Devices); return true;
            case BackupTransactionLogStatement bl:
                {
                    var db = Server.Db(Name(bl.DatabaseName)) ?? throw NoDb(Name(bl.DatabaseName));
                    if (bl.Devices.Count > 0) Backup(db.Name, bl.Devices);
                    WithDb(db, c =>
                    {
                        Store.SetInfo(c, "logused", 0);
                        var init = (int)Conv.ToLong(Store.Info(c, "loginit") ?? 0L);
                        var files = Store.Files(c).Select(f => f.Groupid == 0 && init > 0 && f.Size > init ? f with { Size = init } : f).ToList();
                        Store.SetFiles(c, files);
                        foreach (var f in files.Where(f => f.Groupid == 0)) Store.SizeFile(f);
                        return 0;
                    });
                    return true;
                }
            case RestoreStatement rs: Restore(rs); return true;
            case DbccStatement dbcc: Dbcc(dbcc); return true;
            // CHECKPOINT does nothing in this stub, unlike SQL Server, which writes the database's
            // dirty pages to disk.
            case CheckpointStatement: return true;
        }
        return false;
    }

    void Backup(string name, IList<DeviceInfo> devices)
    {
        var db = Server.Db(name) ?? throw NoDb(name);
        // Only the first backup device is used in this stub, unlike SQL Server, which stripes the
        // backup across all the devices named.
        var path = Conv.ToStr(Eval(devices[0].PhysicalDevice)); var local = Server.Map(path);
        if (!Directory.Exists(Path.GetDirectoryName(local)))
        {
            W.Message(true, 3201, 1, 16, $"Cannot open backup device '{path}'. Device error or device off-line. See the SQL Server error log for more details.", Server.Name, 1);
            throw new SqlError(3013, "BACKUP DATABASE is terminating abnormally.");
        }
        var t = DateTime.Now;
        File.Delete(local);
        // The backup file here is a SQLite copy of the database made by VACUUM INTO, not SQL
        // Server backup media, so only files written by this stub can be restored by it.
        var files = WithDb(db, c => { Store.Exec(c, "VACUUM INTO $f", ("$f", local)); return Store.Files(c); });
        long pages = (new FileInfo(local).Length + 8191) / 8192;
        Info($"Processed {pages} pages for database '{db.Name}', file '{files[0].Name}' on file 1.", 4035);
        foreach (var f in files.Where(f => f.Groupid == 0)) Info($"Processed 1 pages for database '{db.Name}', file '{f.Name}' on file 1.", 4035);
        var secs = Math.Max(0.001, (DateTime.Now - t).TotalSeconds);
        Info($"BACKUP DATABASE successfully processed {pages + 1} pages in {secs:0.000} seconds ({(pages + 1) * 8192 / 1048576.0 / secs:0.000} MB/sec).", 3014);
    }

    void Restore(RestoreStatement rs)
    {
        var path = Conv.ToStr(Eval(rs.Devices[0].PhysicalDevice)); var local = Server.Map(path);
        var what = rs.Kind == RestoreStatementKind.Database ? "RESTORE DATABASE" : "RESTORE " + rs.Kind.ToString().ToUpperInvariant();
        void Fail(int n, string m) { W.Message(true, n, 1, 16, m, Server.Name, 1); throw new SqlError(3013, $"{what} is terminating abnormally."); }
        if (!File.Exists(local)) Fail(3201, $"Cannot open backup device '{path}'. Device error or device off-line. See the SQL Server error log for more details.");
        if (!Store.IsDbFile(local)) Fail(3241, $"The media family on device '{path}' is incorrectly formed. SQL Server cannot process this media family.");
        List<FileRow> bfiles; string bname;
        using (var bc = Store.Open(local)) { bfiles = Store.Files(bc); bname = Conv.ToStr(Store.Info(bc, "name")); }
        if (rs.Kind == RestoreStatementKind.FileListOnly)
        {
            var r = new ResultSet(("LogicalName", Kind.NVarChar), ("PhysicalName", Kind.NVarChar), ("Type", Kind.NVarChar), ("FileGroupName", Kind.NVarChar), ("Size", Kind.Int8), ("MaxSize", Kind.Int8));
            foreach (var f in bfiles) r.Add(f.Name, f.Filename, f.Groupid == 0 ? "L" : "D", f.Groupid == 0 ? null : "PRIMARY", f.Size * 8192L, f.Maxsize == -1 ? 35184372080640L : f.Maxsize * 8192L);
            Emit(r); return;
        }
        // Besides RESTORE DATABASE, this stub supports only FILELISTONLY and fails every other
        // kind, such as RESTORE LOG or HEADERONLY, which SQL Server carries out.
        if (rs.Kind != RestoreStatementKind.Database) throw new SqlError(40000, $"The SQL Server stand-in does not support {what}.");
        var name = Name(rs.DatabaseName);
        bool replace = rs.Options.Any(o => o.OptionKind == RestoreOptionKind.Replace);
        var moves = rs.Options.OfType<MoveRestoreOption>().ToDictionary(m => Conv.ToStr(Eval(m.LogicalFileName)).Trim(), m => Conv.ToStr(Eval(m.OSFileName)), StringComparer.OrdinalIgnoreCase);
        var existing = Server.Db(name);
        if (existing != null)
        {
            if (existing.Dbid == S.Dbid) Fail(3102, $"RESTORE cannot process database '{name}' because it is in use by this session. It is recommended that the master database be used when performing this operation.");
            if (Server.InUse(existing.Dbid, S)) Fail(3101, "Exclusive access could not be obtained because the database is in use.");
            if (!replace && !Store.Same(bname, name)) Fail(3154, $"The backup set holds a backup of a database other than the existing '{name}' database.");
        }
        var targets = bfiles.Select(f => f with { Filename = moves.TryGetValue(f.Name.Trim(), out var m) ? m : f.Filename }).ToList();
        foreach (var f in targets)
        {
            var l = Server.Map(f.Filename);
            var user = UsedBy(l, existing);
            if (user != null) Fail(1834, $"The file '{f.Filename}' cannot be overwritten.  It is being used by database '{user}'.");
            if (!Directory.Exists(Path.GetDirectoryName(l))) Fail(5133, $"Directory lookup for the file \"{f.Filename}\" failed with the operating system error 3(The system cannot find the path specified.).");
            if (File.Exists(l) && existing == null && !replace) Fail(1834, $"The file '{f.Filename}' cannot be overwritten.  It is being used by database '{bname}'.");
        }
        var t = DateTime.Now;
        if (existing != null)
        {
            var old = WithDb(existing, Store.Files);
            Server.Catalog("DELETE FROM __sysdatabases WHERE dbid = $i", ("$i", existing.Dbid));
            foreach (var f in old) File.Delete(Server.Map(f.Filename));
        }
        var data = targets.First(f => f.Fileid == 1);
        File.Copy(local, Server.Map(data.Filename), true);
        using (var c = Store.Open(Server.Map(data.Filename)))
        {
            Store.SetFiles(c, targets); Store.SetInfo(c, "name", name); Store.SetInfo(c, "logused", 0);
        }
        foreach (var f in targets.Where(f => f.Fileid != 1)) Store.SizeFile(f);
        Server.AddDb(name, data.Filename, existing?.Dbid ?? 0);
        long pages = (new FileInfo(local).Length + 8191) / 8192;
        Info($"Processed {pages} pages for database '{name}', file '{data.Name}' on file 1.", 4035);
        foreach (var f in targets.Where(f => f.Groupid == 0)) Info($"Processed 1 pages for database '{name}', file '{f.Name}' on file 1.", 4035);
        var secs = Math.Max(0.001, (DateTime.Now - t).TotalSeconds);
        Info($"RESTORE DATABASE successfully processed {pages + 1} pages in {secs:0.000} seconds ({(pages + 1) * 8192 / 1048576.0 / secs:0.000} MB/sec).", 3014);
    }

    void Dbcc(DbccStatement d)
    {
        var args = d.Literals.Select(l => Eval(l.Value)).ToList();
        switch (d.Command)
        {
            case DbccCommand.CheckPrimaryFile:
                {
                    var path = Conv.ToStr(args[0]); var local = Server.Map(path); var opt = args.Count > 1 ? Conv.ToLong(args[1]) : 0;
                    if (!File.Exists(local)) throw NoFile(path);
                    bool mdf = Store.IsDbFile(local);
                    if (opt == 0) { var r = new ResultSet(("IsMDF", Kind.Int4)); r.Add(mdf ? 1 : 0); Emit(r); return; }
                    if (!mdf) throw new SqlError(5172, $"The header for file '{path}' is not a valid database file header. The PageAudit property is incorrect.");
                    using var c = Store.Open(local);
                    if (opt == 3)
                    {
                        var r = new ResultSet(("status", Kind.Int4), ("fileid", Kind.Int4), ("name", Kind.NVarChar), ("filename", Kind.NVarChar));
                        foreach (var f in Store.Files(c)) r.Add(f.Status, f.Fileid, f.Name, f.Filename);
                        Emit(r);
                    }
                    else
                    {
                        var r = new ResultSet(("property", Kind.NVarChar), ("value", Kind.NVarChar));
                        // The database version and collation here are fixed values, unlike SQL
                        // Server, which reads them from the file's header.
                        r.Add("Database name", Conv.ToStr(Store.Info(c, "name"))); r.Add("Database version", "539"); r.Add("Collation", "SQL_Latin1_General_CP1_CI_AS");
                        Emit(r);
                    }
                    return;
                }
            case DbccCommand.InputBuffer:
                {
                    var spid = (int)Conv.ToLong(args.FirstOrDefault() ?? 0L);
                    Session s; lock (Server.Sessions) s = Server.Sessions.FirstOrDefault(x => x.Spid == spid);
                    if (s == null) throw new SqlError(7940, $"Invalid SPID {spid} specified.");
                    var r = new ResultSet(("EventType", Kind.NVarChar), ("Parameters", Kind.Int2), ("EventInfo", Kind.NVarChar));
                    // The event type is always "Language Event" with 0 parameters in this stub,
                    // unlike SQL Server, which reports other event types, such as RPC calls, as
                    // they occurred.
                    r.Add("Language Event", 0, s.LastBatch); Emit(r);
                    break;
                }
            case DbccCommand.ShrinkFile:
                {
                    var files = Store.Files(S.Conn); var key = args.FirstOrDefault();
                    var f = files.FirstOrDefault(x => key is long id ? x.Fileid == id : Store.Same(x.Name.Trim(), Conv.ToStr(key)?.Trim()))
                        ?? throw new SqlError(8985, $"Could not locate file '{Conv.ToStr(key)}' in sysfiles.");
                    int target = args.Count > 1 ? (int)Conv.ToLong(args[1]) * 128 : 0;
                    int used = f.Groupid == 0 ? (int)((Conv.ToLong(Store.Info(S.Conn, "logused") ?? 0L) + 8191) / 8192)
                        : (int)((new FileInfo(Server.Map(f.Filename)).Length + 8191) / 8192);
                    var nf = f with { Size = Math.Min(f.Size, Math.Max(Math.Max(target, used), 8)) };
                    Store.SetFiles(S.Conn, files.Select(x => x.Fileid == f.Fileid ? nf : x));
                    if (f.Fileid != 1) Store.SizeFile(nf);
                    var r = new ResultSet(("DbId", Kind.Int2), ("FileId", Kind.Int2), ("CurrentSize", Kind.Int4), ("MinimumSize", Kind.Int4), ("UsedPages", Kind.Int4), ("EstimatedPages", Kind.Int4));
                    r.Add(S.Dbid, f.Fileid, nf.Size, Math.Max(used, 8), used, used); Emit(r);
                    break;
                }
            case DbccCommand.DBReindex:
                {
                    var table = Conv.ToStr(args.FirstOrDefault()) ?? "";
                    var names = table == "" ? Objs().Where(o => o.Type == "U").Select(o => o.Name).ToList() : new List<string> { table.Split('.').Last().Trim('[', ']') };
                    foreach (var n in names)
                    {
                        if (!Objs().Any(o => Store.Same(o.Name, n) && o.Type == "U")) throw new SqlError(2501, $"Could not find a table or object named '{n}'. Check sysobjects.");
                        Store.Exec(S.Conn, $"REINDEX main.\"{n}\"");
                    }
                    break;
                }
        }
        // DBCC commands other than the four handled above do nothing but print this message in
        // this stub, unlike SQL Server, where commands such as CHECKDB do real work.
        Info("DBCC execution completed. If DBCC printed error messages, contact your system administrator.", 2528);
    }

    // ---- system procedures ----
    bool Procedure(string name, List<(string name, object val)> args)
    {
        switch (name)
        {
            case "sp_detach_db":
                {
                    var n = Arg(args, 0, "@dbname");
                    var db = Server.Db(n) ?? throw new SqlError(15010, $"The database '{n}' does not exist. Supply a valid database name. To see available databases, use sys.databases.");
                    if (db.Dbid == 1) throw new SqlError(15009, $"Cannot detach the database '{n}' because it is a system database.");
                    if (Server.InUse(db.Dbid, null)) throw new SqlError(3703, $"Cannot detach the database '{db.Name}' because it is currently in use.");
                    Server.Catalog("DELETE FROM __sysdatabases WHERE dbid = $i", ("$i", db.Dbid));
                    return true;
                }
            case "sp_attach_db": case "sp_attach_single_file_db":
                {
                    var n = Arg(args, 0, "@dbname"); bool single = name == "sp_attach_single_file_db";
                    var paths = single ? new List<string> { Arg(args, 1, "@physname") } : Enumerable.Range(1, 16).Select(i => Arg(args, i, "@filename" + i)).Where(p => p != null).ToList();
                    if (Server.Db(n) != null) throw new SqlError(1801, $"Database '{n}' already exists.");
                    var local = Server.Map(paths[0]);
                    if (!File.Exists(local)) throw NoFile(paths[0]);
                    if (!Store.IsDbFile(local)) throw new SqlError(5172, $"The header for file '{paths[0]}' is not a valid database file header. The PageAudit property is incorrect.");
                    if (UsedBy(local, null) != null) throw NoFile(paths[0], 32);
                    using (var c = Store.Open(local))
                    {
                        var files = Store.Files(c).Select((f, i) => f.Fileid == 1 ? f with { Filename = paths[0] } : !single && i < paths.Count ? f with { Filename = paths[i] } : f).ToList();
                        for (int i = 0; i < files.Count; i++)
                        {
                            var f = files[i];
                            if (f.Fileid == 1 || File.Exists(Server.Map(f.Filename))) continue;
                            if (!single || f.Groupid != 0) throw NoFile(f.Filename);
                            var dir = Path.GetDirectoryName(Server.Map(f.Filename));
                            if (!Directory.Exists(dir)) f = f with { Filename = paths[0].Substring(0, paths[0].LastIndexOf('\\') + 1) + n + "_log.LDF" };
                            files[i] = f = f with { Size = 63, Maxsize = -1, Growth = 10, Status = 0x42 | Pct };
                            Store.SizeFile(f); Store.SetInfo(c, "logused", 0); Store.SetInfo(c, "loginit", 63);
                            Info($"New log file '{f.Filename}' was created.", 5105);
                        }
                        Store.SetFiles(c, files); Store.SetInfo(c, "name", n);
                    }
                    Server.AddDb(n, paths[0]);
                    return true;
                }
            case "sp_addalias":
                {
                    var login = Arg(args, 0, "@loginame");
                    // This stub only checks that the login exists and creates no alias, unlike SQL
                    // Server's sp_addalias, which maps the login to a user in the current
                    // database.
                    if (!Server.Logins.ContainsKey(login ?? "")) throw new SqlError(15007, $"'{login}' is not a valid login or you do not have permission.");
                    return true;
                }
            case "sp_updatestats": Store.Exec(S.Conn, "ANALYZE"); Info("Statistics for all tables have been updated."); return true;
            case "xp_msver":
                {
                    var r = new ResultSet(("Index", Kind.Int2), ("Name", Kind.NVarChar), ("Internal_Value", Kind.Int4), ("Character_Value", Kind.NVarChar));
                    var mem = GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / 1048576;
                    // These are fixed values in this stub, unlike SQL Server's xp_msver, which
                    // reports the real product version and build of the running server.
                    var rows = new (string, object, string)[]
                    {
                        ("ProductName", null, "Microsoft SQL Server"), ("ProductVersion", 524288, "8.00.2039"), ("Language", 1033, "English (United States)"),
                        ("Platform", null, "NT INTEL X86"), ("Comments", null, "SQL Server stand-in on SQLite"), ("CompanyName", null, "Microsoft Corporation"),
                        ("FileDescription", null, "SQL Server Windows NT"), ("FileVersion", null, "2000.080.2039.00"), ("InternalName", null, "SQLSERVR"),
                        ("OriginalFilename", null, "SQLSERVR.EXE"), ("WindowsVersion", Environment.OSVersion.Version.Major, Environment.OSVersion.VersionString),
                        ("ProcessorCount", Environment.ProcessorCount, Environment.ProcessorCount.ToString()), ("ProcessorType", 586, "PROCESSOR_INTEL_PENTIUM"),
                        ("PhysicalMemory", (int)mem, $"{mem} ({mem * 1048576})"), ("Product ID", null, null)
                    };
                    var filter = Arg(args, 0, "@optname");
                    for (int i = 0; i < rows.Length; i++) if (filter == null || Store.Same(filter, rows[i].Item1)) r.Add(i + 1, rows[i].Item1, rows[i].Item2, rows[i].Item3);
                    Emit(r); return true;
                }
            case "xp_fixeddrives": case "xp_availablemedia":
                {
                    var fixedDrives = name == "xp_fixeddrives";
                    var r = fixedDrives ? new ResultSet(("drive", Kind.NVarChar), ("MB free", Kind.Int4))
                        : new ResultSet(("name", Kind.NVarChar), ("low free", Kind.Int4), ("high free", Kind.Int4), ("media type", Kind.Int4));
                    // The drives listed here are the one-letter folders under the stub's root
                    // folder, with the free space of the host volume that holds each one, unlike
                    // SQL Server, which lists the server machine's own drives.
                    foreach (var dir in Directory.GetDirectories(Server.Root).Where(d => Path.GetFileName(d).Length == 1 && char.IsLetter(Path.GetFileName(d)[0])).OrderBy(d => d))
                    {
                        var free = DriveInfo.GetDrives().Where(x => { try { return dir.StartsWith(x.RootDirectory.FullName) && x.TotalSize > 0; } catch { return false; } })
                            .OrderByDescending(x => x.RootDirectory.FullName.Length).Select(x => x.AvailableFreeSpace).FirstOrDefault();
                        var letter = Path.GetFileName(dir).ToUpperInvariant();
                        if (fixedDrives) r.Add(letter, (int)(free / 1048576));
                        else r.Add(letter + @":\", unchecked((int)(free & 0xFFFFFFFF)), (int)(free >> 32), 2);
                    }
                    Emit(r); return true;
                }
            case "xp_dirtree":
                {
                    var path = Arg(args, 0, "@path") ?? ""; int maxDepth = (int)Conv.ToLong(Arg(args, 1, "@depth") ?? "0"); bool files = Conv.ToLong(Arg(args, 2, "@file") ?? "0") != 0;
                    var r = files ? new ResultSet(("subdirectory", Kind.NVarChar), ("depth", Kind.Int4), ("file", Kind.Int4)) : new ResultSet(("subdirectory", Kind.NVarChar), ("depth", Kind.Int4));
                    void Walk(string dir, int depth)
                    {
                        if (!Directory.Exists(dir) || (maxDepth > 0 && depth > maxDepth)) return;
                        foreach (var d in Directory.GetDirectories(dir).OrderBy(x => x, StringComparer.OrdinalIgnoreCase))
                        { if (files) r.Add(Path.GetFileName(d), depth, 0); else r.Add(Path.GetFileName(d), depth); Walk(d, depth + 1); }
                        if (files) foreach (var f in Directory.GetFiles(dir).OrderBy(x => x, StringComparer.OrdinalIgnoreCase)) r.Add(Path.GetFileName(f), depth, 1);
                    }
                    Walk(Server.Map(path), 1);
                    Emit(r); return true;
                }
            case "xp_fileexist":
                {
                    var local = Server.Map(Arg(args, 0, "@filename"));
                    var r = new ResultSet(("File Exists", Kind.Int4), ("File is a Directory", Kind.Int4), ("Parent Directory Exists", Kind.Int4));
                    r.Add(File.Exists(local) ? 1 : 0, Directory.Exists(local) ? 1 : 0, Directory.Exists(Path.GetDirectoryName(local)) ? 1 : 0);
                    Emit(r); return true;
                }
            // This stub always returns an empty result, unlike SQL Server's xp_regenumvalues,
            // which returns the values stored under the given registry key.
            case "xp_regenumvalues": Emit(new ResultSet(("Value", Kind.NVarChar), ("Data", Kind.NVarChar))); return true;
            case "xp_cmdshell": Emit(CmdShell(Arg(args, 0, "@command_string") ?? "")); return true;
        }
        return false;
    }

    /// <summary>The copy, del and move commands of cmd.exe on the mapped drives.</summary>
    static ResultSet CmdShell(string cmd)
    {
        var r = new ResultSet(("output", Kind.NVarChar));
        var words = new List<string>(); var cur = new System.Text.StringBuilder(); bool q = false;
        foreach (var ch in cmd + " ")
        {
            if (ch == '"') q = !q;
            else if (ch == ' ' && !q) { if (cur.Length > 0) words.Add(cur.ToString()); cur.Clear(); }
            else cur.Append(ch);
        }
        // Only copy, move, del and erase are carried out in this stub, and any other command
        // reports "not recognized", unlike SQL Server's xp_cmdshell, which runs any command in the
        // Windows command shell.
        if (words.Count > 1 && words[0].ToLowerInvariant() is "cmd" or "cmd.exe" && Store.Same(words[1], "/c")) words.RemoveRange(0, 2);
        var verb = words.FirstOrDefault()?.ToLowerInvariant() ?? "";
        var ps = words.Skip(1).Where(w => !w.StartsWith("/")).ToList();
        try
        {
            switch (verb)
            {
                case "copy": case "move":
                    var src = Server.Map(ps[0]); var dst = Server.Map(ps[1]);
                    if (Directory.Exists(dst)) dst = Path.Combine(dst, Path.GetFileName(src));
                    if (!File.Exists(src)) { r.Add("The system cannot find the file specified."); break; }
                    if (verb == "copy") File.Copy(src, dst, true); else File.Move(src, dst, true);
                    r.Add($"        1 file(s) {(verb == "copy" ? "copied" : "moved")}.");
                    break;
                case "del": case "erase":
                    foreach (var p in ps) { var l = Server.Map(p); if (File.Exists(l)) File.Delete(l); else r.Add("Could Not Find " + p); }
                    break;
                default:
                    r.Add($"'{words.FirstOrDefault()}' is not recognized as an internal or external command,"); r.Add("operable program or batch file.");
                    break;
            }
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentOutOfRangeException) { r.Add(e is ArgumentOutOfRangeException ? "The syntax of the command is incorrect." : e.Message); }
        r.Add((object)null);
        return r;
    }
}
