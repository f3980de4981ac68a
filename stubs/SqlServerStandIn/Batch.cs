// Stand-in for Microsoft SQL Server: runs a T-SQL batch statement by statement (ScriptDom parser, SQLite underneath).
using System.Text;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace StandIn;

public partial class Batch
{
    [ThreadStatic] public static Batch Current;
    public readonly Session S;
    readonly TdsWriter W;
    readonly CancellationToken Ct;
    readonly Dictionary<string, (string type, object val)> Vars = new(StringComparer.OrdinalIgnoreCase);
    readonly int depth;
    List<ResultSet> capture;
    long rowCount; int lastError;
    Rewriter rw;
    List<Obj> objCache;
    readonly List<string> attached = new(), sysTemps = new();

    public Batch(Session s, TdsWriter w, CancellationToken ct, int depth = 0) { S = s; W = w; Ct = ct; this.depth = depth; }

    public long RowCount => rowCount;
    public int LastError => lastError;
    public List<Obj> Objs() => objCache ??= Store.Objects(S.Conn);

    public static TSqlScript Parse(string sql, out IList<ParseError> errors)
    {
        var f = new TSql80Parser(false).Parse(new StringReader(sql), out errors);
        if (errors.Count > 0) { var f2 = new TSql170Parser(false).Parse(new StringReader(sql), out var e2); if (e2.Count == 0) { errors = e2; f = f2; } }
        return f as TSqlScript;
    }

    public void Run(string sql)
    {
        var prev = Current; Current = this;
        try
        {
            var script = Parse(sql, out var errors);
            if (errors.Count > 0) throw new SqlError(102, errors[0].Message, 15, true) { Data = { ["line"] = errors[0].Line } };
            foreach (var b in script.Batches) if (!RunList(b.Statements)) break;
        }
        catch (SqlError e) { Error(e, 1); }
        finally { Current = prev; }
        if (depth == 0) W.Done(0, 0, 0);
    }

    /// <summary>Runs statements; false when the batch was aborted.</summary>
    bool RunList(IEnumerable<TSqlStatement> list)
    {
        foreach (var st in list)
        {
            Ct.ThrowIfCancellationRequested();
            try { Exec(st); lastError = 0; }
            catch (SqlError e) { Error(e, st.StartLine); if (e.Abort) return false; }
            catch (SqliteException e) { var se = Translate(e); Error(se, st.StartLine); if (se.Abort) return false; }
            finally { Cleanup(); }
        }
        return true;
    }

    void Error(SqlError e, int line)
    {
        lastError = e.Number;
        W.Message(true, e.Number, 1, e.Class, e.Message, Server.Name, e.Data["line"] is int l ? l : line);
        W.Done(TdsWriter.Error | TdsWriter.More, 0, 0, depth > 0 ? 0xFF : 0xFD);
    }

    static SqlError Translate(SqliteException e)
    {
        var m = e.Message; int i = m.IndexOf(": ", StringComparison.Ordinal); var rest = i >= 0 ? m.Substring(i + 2) : m;
        string Name(string prefix) { var s = rest.Substring(rest.IndexOf(prefix) + prefix.Length).Trim().TrimEnd('.').Trim('"', '\''); var dot = s.LastIndexOf('.'); return dot >= 0 ? s.Substring(dot + 1) : s; }
        if (rest.Contains("no such table: ")) return new SqlError(208, $"Invalid object name '{Name("no such table: ")}'.", 16, true);
        if (rest.Contains("no such column: ")) return new SqlError(207, $"Invalid column name '{Name("no such column: ")}'.", 16, true);
        if (rest.Contains(" already exists")) return new SqlError(2714, $"There is already an object named '{rest.Split(' ')[1].Trim('"')}' in the database.");
        if (rest.Contains("no such function: ")) return new SqlError(195, $"'{Name("no such function: ")}' is not a recognized function name.", 15, true);
        if (rest.Contains("syntax error")) return new SqlError(102, $"Incorrect syntax near '{rest.Split('"').ElementAtOrDefault(1)}'.", 15, true);
        if (rest.Contains("UNIQUE constraint") || rest.Contains("PRIMARY KEY")) return new SqlError(2627, "Violation of PRIMARY KEY constraint. Cannot insert duplicate key. " + rest, 14);
        if (rest.Contains("NOT NULL constraint")) return new SqlError(515, "Cannot insert the value NULL into column '" + Name("failed: ") + "'; column does not allow nulls. INSERT fails.");
        if (m.Contains("Must add values for the following parameters")) return new SqlError(137, $"Must declare the variable '{m.Split(':').Last().Trim().TrimEnd('.')}'.", 15, true);
        return new SqlError(50000, rest);
    }

    void Cleanup()
    {
        foreach (var t in sysTemps) try { Store.Exec(S.Conn, $"DROP TABLE IF EXISTS temp.\"{t}\""); } catch { }
        foreach (var a in attached) try { Store.Exec(S.Conn, $"DETACH DATABASE \"{a}\""); } catch { }
        sysTemps.Clear(); attached.Clear(); objCache = null;
    }

    // ---- output ----
    void Emit(ResultSet rs, int curCmd = 0xC1)
    {
        rowCount = rs.Rows.Count;
        if (capture != null) { capture.Add(rs); return; }
        W.Result(rs);
        W.Done(TdsWriter.More | TdsWriter.Count, curCmd, rs.Rows.Count, depth > 0 ? 0xFF : 0xFD);
    }
    void Count(long n, int curCmd) { rowCount = n; if (capture == null) W.Done(TdsWriter.More | TdsWriter.Count, curCmd, n, depth > 0 ? 0xFF : 0xFD); }
    public void Info(string msg, int number = 0) { if (capture == null) W.Message(false, number, 1, 0, msg, Server.Name, 1); }

    // ---- statements ----
    void Exec(TSqlStatement st)
    {
        rw = new Rewriter(this, st);
        S.Cmd = st.GetType().Name.Replace("Statement", "").ToUpperInvariant();
        switch (st)
        {
            case SelectStatement s: Select(s); break;
            case InsertStatement i when i.InsertSpecification.InsertSource is ExecuteInsertSource ex: InsertExec(i, ex); break;
            case InsertStatement or UpdateStatement or DeleteStatement: Modify(st); break;
            case CreateTableStatement or CreateViewStatement:
                Store.Exec(S.Conn, rw.R(st), Params());
                var name = st is CreateTableStatement ct ? ct.SchemaObjectName : ((CreateViewStatement)st).SchemaObjectName;
                if (!name.BaseIdentifier.Value.StartsWith("#")) { Store.Objects(S.Conn); Store.Exec(S.Conn, "UPDATE __objects SET text = $t WHERE name = $n AND xtype = 'V'", ("$t", Rewriter.Whole(st)), ("$n", name.BaseIdentifier.Value)); }
                LogWrite(1); break;
            case DropTableStatement or DropViewStatement: Store.Exec(S.Conn, rw.R(st)); Store.Objects(S.Conn); LogWrite(1); break;
            case CreateTriggerStatement tr:
                var parent = Objs().FirstOrDefault(o => Store.Same(o.Name, tr.TriggerObject.Name.BaseIdentifier.Value) && o.Type is "U" or "V")
                    ?? throw new SqlError(208, $"Invalid object name '{tr.TriggerObject.Name.BaseIdentifier.Value}'.");
                NewObject(tr.Name.BaseIdentifier.Value, "TR", parent.Id, Rewriter.Whole(st)); break;
            case CreateProcedureStatement p: NewObject(p.ProcedureReference.Name.BaseIdentifier.Value, "P", 0, Rewriter.Whole(st)); break;
            case CreateFunctionStatement f: NewObject(f.Name.BaseIdentifier.Value, "FN", 0, Rewriter.Whole(st)); break;
            case DropTriggerStatement or DropProcedureStatement or DropFunctionStatement:
                foreach (var n in ((DropObjectsStatement)st).Objects)
                {
                    var o = Objs().FirstOrDefault(x => Store.Same(x.Name, n.BaseIdentifier.Value) && x.Type is "TR" or "P" or "FN")
                        ?? throw new SqlError(3701, $"Cannot drop the {(st is DropTriggerStatement ? "trigger" : st is DropFunctionStatement ? "function" : "procedure")} '{n.BaseIdentifier.Value}', because it does not exist in the system catalog.", 11);
                    Store.Exec(S.Conn, "DELETE FROM __objects WHERE id = $i", ("$i", o.Id));
                }
                break;
            case DeclareVariableStatement d:
                foreach (var v in d.Declarations) Vars[v.VariableName.Value] = (Rewriter.Text(v.DataType).ToLowerInvariant(), null);
                foreach (var v in d.Declarations.Where(v => v.Value != null)) Set(v.VariableName.Value, Eval(v.Value));
                break;
            case SetVariableStatement sv: Set(sv.Variable.Name, Eval(sv.Expression)); break;
            case ExecuteStatement e: Execute(e.ExecuteSpecification); break;
            case WaitForStatement wf:
                var t = Conv.ToStr(Eval(wf.Parameter));
                var until = wf.WaitForOption == WaitForOption.Delay && TimeSpan.TryParse(t, Conv.Inv, out var ts) ? DateTime.Now + ts
                    : DateTime.TryParse(t, Conv.Inv, System.Globalization.DateTimeStyles.None, out var at) ? at : DateTime.Now;
                while (DateTime.Now < until && !Ct.WaitHandle.WaitOne(TimeSpan.FromMilliseconds(Math.Min(250, Math.Max(0, (until - DateTime.Now).TotalMilliseconds))))) S.Heartbeat();
                Ct.ThrowIfCancellationRequested();
                break;
            case KillStatement k:
                var spid = (int)Conv.ToLong(Eval(k.Parameter));
                if (spid == S.Spid) throw new SqlError(6104, "Cannot use KILL to kill your own process.");
                Session victim; lock (Server.Sessions) victim = Server.Sessions.FirstOrDefault(x => x.Spid == spid);
                (victim ?? throw new SqlError(6106, $"Process ID {spid} is not an active process ID.")).Kill();
                break;
            case UseStatement u:
                var db = Server.Db(u.DatabaseName.Value) ?? throw new SqlError(911, $"Could not locate entry in sysdatabases for database '{u.DatabaseName.Value}'. No entry found with that name. Make sure that the name is entered correctly.");
                var old = S.DbName; S.Use(db);
                if (capture == null) { W.EnvChange(1, db.Name, old); Info($"Changed database context to '{db.Name}'.", 5701); }
                break;
            case IfStatement i:
                if (Truth(i.Predicate)) Exec(i.ThenStatement); else if (i.ElseStatement != null) Exec(i.ElseStatement);
                break;
            // Statements in a BEGIN...END block run through Exec directly, so an error in one
            // skips the rest of the block. SQL Server usually goes on with the next statement
            // after a statement-level error.
            case BeginEndBlockStatement be: foreach (var x in be.StatementList.Statements) Exec(x); break;
            case UpdateStatisticsStatement us:
                if (!Objs().Any(o => Store.Same(o.Name, us.SchemaObjectName.BaseIdentifier.Value) && o.Type == "U"))
                    throw new SqlError(208, $"Invalid object name '{us.SchemaObjectName.BaseIdentifier.Value}'.");
                Store.Exec(S.Conn, "ANALYZE main.\"" + us.SchemaObjectName.BaseIdentifier.Value + "\""); break;
            // These statements are accepted and ignored. SET options, SET ROWCOUNT and isolation
            // levels have no effect here. RETURN does not end the batch or procedure here, so the
            // statements after it still run, while in SQL Server RETURN exits at once.
            case PredicateSetStatement or SetRowCountStatement or SetTransactionIsolationLevelStatement or ReturnStatement or SetCommandStatement: break;
            default:
                if (!Admin(st)) throw new SqlError(40000, $"The SQL Server stand-in does not support this statement: {Rewriter.Text(st)}");
                break;
        }
    }

    void NewObject(string name, string type, long parent, string text)
    {
        if (Objs().Any(o => Store.Same(o.Name, name))) throw new SqlError(2714, $"There is already an object named '{name}' in the database.");
        Store.AddObject(S.Conn, name, type, parent, text);
    }

    void LogWrite(long rows) => Store.LogWrite(S.Conn, S.DbName, 512 * (rows + 1));

    void Set(string name, object v)
    {
        if (!Vars.TryGetValue(name, out var x)) throw new SqlError(137, $"Must declare the variable '{name}'.", 15, true);
        var t = x.type;
        v = v == null ? null : t.Contains("int") || t == "bit" ? Conv.ToLong(v) : t.Contains("char") || t.Contains("text") ? Conv.ToStr(v)
            : t.StartsWith("float") || t.StartsWith("real") || t.StartsWith("money") || t.StartsWith("dec") || t.StartsWith("num") ? Conv.ToDouble(v) : v;
        if (v is string s && t.Contains("char") && t.IndexOf('(') is int p && p > 0 && int.TryParse(t.Substring(p + 1).TrimEnd(')'), out var n) && s.Length > n) v = s.Substring(0, n);
        Vars[name] = (t, v);
    }

    (string, object)[] Params() => Vars.Select(v => (v.Key, v.Value.val)).ToArray();

    public object Eval(ScalarExpression e) => e switch
    {
        null => null,
        StringLiteral s => s.Value,
        IntegerLiteral i => Conv.ToLong(i.Value),
        NullLiteral => null,
        NumericLiteral or RealLiteral or MoneyLiteral => Conv.ToDouble(((Literal)e).Value),
        Literal l => l.Value,
        VariableReference v when Vars.TryGetValue(v.Name, out var x) => x.val,
        _ => Store.Scalar(S.Conn, "SELECT " + rw.R(e), Params())
    };

    bool Truth(BooleanExpression b) => Conv.ToLong(Store.Scalar(S.Conn, "SELECT CASE WHEN " + rw.R(b) + " THEN 1 ELSE 0 END", Params())) == 1;

    void Select(SelectStatement s)
    {
        var qs = s.QueryExpression as QuerySpecification;
        if (qs != null && qs.SelectElements.Any(e => e is SelectSetVariable))
        {
            var vars = qs.SelectElements.OfType<SelectSetVariable>().ToList();
            var res = Store.Query(S.Conn, rw.R(s), Params());
            foreach (var row in res.Rows) for (int i = 0; i < vars.Count; i++) Set(vars[i].Variable.Name, row[i]);
            rowCount = res.Rows.Count;
            return;
        }
        // SELECT ... INTO raises error 40000 here, while SQL Server creates a new table from the
        // result.
        if (s.Into != null) throw new SqlError(40000, "SELECT ... INTO is not supported by the SQL Server stand-in.");
        var rs = Store.Query(S.Conn, rw.R(s), Params());
        if (qs != null && !qs.SelectElements.Any(e => e is SelectStarExpression) && qs.SelectElements.Count == rs.Cols.Count)
            for (int i = 0; i < rs.Cols.Count; i++)
                if (qs.SelectElements[i] is SelectScalarExpression se)
                {
                    if (se.ColumnName == null && se.Expression is not ColumnReferenceExpression) rs.Cols[i].Name = "";
                    var hint = se.Expression switch
                    {
                        FunctionCall f when f.FunctionName.Value.Equals("getdate", StringComparison.OrdinalIgnoreCase) => "datetime",
                        ConvertCall c => Rewriter.Text(c.DataType), CastCall c => Rewriter.Text(c.DataType), _ => null
                    };
                    if (hint != null) rs.Cols[i].Kind = Store.KindOf(hint.Split('(')[0].Trim(), rs.Rows.Select(r => r[i]));
                }
        Emit(rs);
    }

    void Modify(TSqlStatement st)
    {
        var sql = rw.R(st);
        using var tx = S.Conn.BeginTransaction();
        int n;
        using (var cmd = S.Conn.CreateCommand())
        {
            cmd.CommandText = sql; cmd.Transaction = tx;
            foreach (var (k, v) in Params()) cmd.Parameters.AddWithValue(k, v ?? DBNull.Value);
            n = cmd.ExecuteNonQuery();
        }
        LogWrite(n);
        tx.Commit();
        Count(n, st is InsertStatement ? 0xC3 : st is DeleteStatement ? 0xC4 : 0xC5);
    }

    void InsertExec(InsertStatement i, ExecuteInsertSource ex)
    {
        var prev = capture; capture = new List<ResultSet>();
        try { Execute(ex.Execute); } finally { (capture, prev) = (prev, capture); }
        var target = rw.R(i.InsertSpecification.Target);
        var cols = i.InsertSpecification.Columns.Count > 0 ? "(" + string.Join(", ", i.InsertSpecification.Columns.Select(c => rw.R(c))) + ")" : "";
        long n = 0;
        foreach (var rs in prev)
            foreach (var row in rs.Rows)
                n += Store.Exec(S.Conn, $"INSERT INTO {target} {cols} VALUES ({string.Join(", ", row.Select((_, k) => "$p" + k))})", row.Select((v, k) => ("$p" + k, v)).ToArray());
        Count(n, 0xC3);
    }

    // ---- EXEC ----
    void Execute(ExecuteSpecification spec)
    {
        if (spec.ExecutableEntity is ExecutableStringList l)
        {
            var sql = string.Concat(l.Strings.Select(x => Conv.ToStr(Eval(x))));
            var inner = new Batch(S, W, Ct, depth + 1) { capture = capture };
            inner.Run(sql);
            return;
        }
        var p = (ExecutableProcedureReference)spec.ExecutableEntity;
        var name = p.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value;
        var args = p.Parameters.Select(a => (name: a.Variable?.Name, val: Eval(a.ParameterValue))).ToList();
        if (Procedure(name.ToLowerInvariant(), args)) return;
        var proc = Objs().FirstOrDefault(o => Store.Same(o.Name, name) && o.Type == "P")
            ?? throw new SqlError(2812, $"Could not find stored procedure '{name}'.", 16, true);
        var body = Parse(proc.Text, out _).Batches[0].Statements.OfType<CreateProcedureStatement>().First();
        var b = new Batch(S, W, Ct, depth + 1) { capture = capture };
        for (int k = 0; k < body.Parameters.Count; k++)
        {
            var pn = body.Parameters[k].VariableName.Value;
            var a = args.FirstOrDefault(x => Store.Same(x.name, pn));
            b.Vars[pn] = (Rewriter.Text(body.Parameters[k].DataType).ToLowerInvariant(), a.name != null ? a.val : k < args.Count && args[k].name == null ? args[k].val : null);
        }
        var prev = Current; Current = b;
        try { b.RunList(body.StatementList.Statements); } finally { Current = prev; }
    }

    /// <summary>Argument by position or by @name.</summary>
    static string Arg(List<(string name, object val)> args, int i, string name) =>
        Conv.ToStr(args.FirstOrDefault(a => Store.Same(a.name, name)).val ?? (i < args.Count && args[i].name == null ? args[i].val : null));

    // ---- system tables and other databases inside a statement ----
    public string TableRef(SchemaObjectName n)
    {
        string dbName = n.DatabaseIdentifier?.Value, schema = n.SchemaIdentifier?.Value ?? "", name = n.BaseIdentifier.Value;
        if (name.StartsWith("#")) return $"temp.\"{name}\"";
        var db = dbName == null ? Server.Db(S.Dbid) : Server.Db(dbName)
            ?? throw new SqlError(911, $"Could not locate entry in sysdatabases for database '{dbName}'. No entry found with that name. Make sure that the name is entered correctly.");
        bool info = Store.Same(schema, "information_schema");
        if ((info && Store.Same(name, "tables")) || (!info && name.StartsWith("sys", StringComparison.OrdinalIgnoreCase) && Store.SysColumns.ContainsKey(name)))
        {
            var temp = $"sys{db.Dbid}_{name.ToLowerInvariant()}";
            if (!sysTemps.Contains(temp))
            {
                var isMaster = name.ToLowerInvariant() is "sysdatabases" or "sysprocesses";
                SqliteConnection c = db.Dbid == S.Dbid || isMaster ? S.Conn : Store.Open(Server.Map(db.File));
                try
                {
                    var rows = Store.SysRows(name, db, c).ToList();
                    var decl = Store.SysColumns[name].Split(", ").Select(d => d.Contains("char") ? d + " COLLATE TSQL" : d);
                    Store.Exec(S.Conn, $"CREATE TEMP TABLE \"{temp}\" ({string.Join(", ", decl)})");
                    sysTemps.Add(temp);
                    foreach (var r in rows) Store.Exec(S.Conn, $"INSERT INTO temp.\"{temp}\" VALUES ({string.Join(",", r.Select((_, k) => "$p" + k))})", r.Select((v, k) => ("$p" + k, v)).ToArray());
                }
                finally { if (c != S.Conn) c.Dispose(); }
            }
            return $"temp.\"{temp}\"";
        }
        if (db.Dbid == S.Dbid) return $"\"{name}\"";
        var alias = "db" + db.Dbid;
        if (!attached.Contains(alias)) { Store.Exec(S.Conn, $"ATTACH DATABASE $f AS {alias}", ("$f", Server.Map(db.File))); attached.Add(alias); }
        return $"{alias}.\"{name}\"";
    }
}

/// <summary>Turns one T-SQL statement into SQLite text: tokens are copied, the nodes SQLite lacks are rewritten.</summary>
public class Rewriter : TSqlFragmentVisitor
{
    readonly Batch b;
    readonly IList<TSqlParserToken> toks;
    readonly Dictionary<int, List<TSqlFragment>> special = new();
    readonly bool ddl;

    public Rewriter(Batch b, TSqlStatement st)
    {
        this.b = b; toks = st.ScriptTokenStream;
        ddl = st is CreateTableStatement or CreateViewStatement or DropTableStatement or DropViewStatement;
        st.Accept(this);
    }

    public override void Visit(TSqlFragment n)
    {
        if (n.FirstTokenIndex < 0) return;
        bool sp = n switch
        {
            NamedTableReference or FunctionCall or LeftFunctionCall or RightFunctionCall or ConvertCall or CastCall or TopRowFilter or GlobalVariableExpression or StringLiteral or SelectSetVariable or ColumnDefinition => true,
            BinaryExpression be => be.BinaryExpressionType == BinaryExpressionType.Add,
            QuerySpecification q => q.TopRowFilter != null,
            ColumnReferenceExpression c => c.MultiPartIdentifier?.Count > 2,
            SchemaObjectName => ddl,
            FileGroupOrPartitionScheme => true,
            _ => false
        };
        if (sp) { if (!special.TryGetValue(n.FirstTokenIndex, out var l)) special[n.FirstTokenIndex] = l = new(); l.Add(n); }
    }

    public static string Text(TSqlFragment f) => f == null ? "" : string.Concat(Enumerable.Range(f.FirstTokenIndex, f.LastTokenIndex - f.FirstTokenIndex + 1).Select(i => f.ScriptTokenStream[i].Text));
    /// <summary>A statement's text as sent: on to the next statement or the batch's end, comments included.</summary>
    public static string Whole(TSqlStatement st) => string.Concat(st.ScriptTokenStream.Skip(st.FirstTokenIndex).TakeWhile((t, i) => st.FirstTokenIndex + i <= st.LastTokenIndex
        || t.TokenType is TSqlTokenType.WhiteSpace or TSqlTokenType.SingleLineComment or TSqlTokenType.MultilineComment).Select(t => t.Text));

    static string Q(string s) => "\"" + s.Replace("\"", "\"\"") + "\"";

    public string R(TSqlFragment f)
    {
        switch (f)
        {
            case NamedTableReference t:
                return b.TableRef(t.SchemaObject) + " AS " + Q(t.Alias?.Value ?? t.SchemaObject.BaseIdentifier.Value);
            case SchemaObjectName n: return b.TableRef(n);
            case StringLiteral s: return "'" + s.Value.Replace("'", "''") + "'";
            case SelectSetVariable sv: return R(sv.Expression);
            case TopRowFilter or FileGroupOrPartitionScheme: return "";
            case QuerySpecification q when q.TopRowFilter != null: return Generic(q) + " LIMIT " + R(q.TopRowFilter.Expression);
            case BinaryExpression be when be.BinaryExpressionType == BinaryExpressionType.Add: return $"__add({R(be.FirstExpression)}, {R(be.SecondExpression)})";
            case ConvertCall c: return $"__convert('{Text(c.DataType)}', {R(c.Parameter)})";
            case CastCall c: return $"__convert('{Text(c.DataType)}', {R(c.Parameter)})";
            case ColumnReferenceExpression c when c.MultiPartIdentifier?.Count > 2: return string.Join(".", c.MultiPartIdentifier.Identifiers.TakeLast(2).Select(i => Q(i.Value)));
            case LeftFunctionCall or RightFunctionCall:
                return (f is LeftFunctionCall ? "__left(" : "__right(") + string.Join(", ", (f is LeftFunctionCall l ? l.Parameters : ((RightFunctionCall)f).Parameters).Select(R)) + ")";
            case IdentifierLiteral il: return Q(il.Value);
            case GlobalVariableExpression g:
                // @@TRANCOUNT is always 0 here, while in SQL Server it counts the open
                // transactions. @@DATEFIRST is always 7, and @@VERSION is a fixed text.
                return g.Name.ToLowerInvariant() switch
                {
                    "@@servername" => $"'{Server.Name}'", "@@servicename" => "'MSSQLSERVER'", "@@spid" => b.S.Spid.ToString(), "@@language" => "'us_english'",
                    "@@version" => $"'{Version}'", "@@rowcount" => b.RowCount.ToString(), "@@error" => b.LastError.ToString(), "@@identity" => "last_insert_rowid()",
                    "@@trancount" => "0", "@@datefirst" => "7", "@@max_connections" => "32767", "@@microsoftversion" => "134219767", _ => "NULL"
                };
            case FunctionCall fc:
                var name = fc.FunctionName.Value.ToLowerInvariant() switch { "isnull" => "ifnull", "left" => "__left", "right" => "__right", "substring" => "substr", _ => fc.FunctionName.Value };
                var ps = fc.Parameters.Select(p => R(p)).ToList();
                return name + "(" + (fc.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + string.Join(", ", ps) + ")";
            case ColumnDefinition cd:
                var type = Text(cd.DataType); bool str = type.ToLowerInvariant().Contains("char") || type.ToLowerInvariant().Contains("text");
                var sb = new StringBuilder(Q(cd.ColumnIdentifier.Value) + " " + (cd.IdentityOptions != null ? "INTEGER PRIMARY KEY AUTOINCREMENT" : type + (str ? " COLLATE TSQL" : "")));
                if (cd.DefaultConstraint != null) sb.Append(" DEFAULT (" + R(cd.DefaultConstraint.Expression) + ")");
                foreach (var c in cd.Constraints.Where(c => cd.IdentityOptions == null || c is not UniqueConstraintDefinition)) sb.Append(" " + R(c));
                return sb.ToString();
            default: return Generic(f);
        }
    }

    public static string Version => $"Microsoft SQL Server  2000 - 8.00.2039 (Intel X86) (SQL Server stand-in on SQLite, {Environment.OSVersion})";

    string Generic(TSqlFragment f)
    {
        var sb = new StringBuilder();
        for (int i = f.FirstTokenIndex; i <= f.LastTokenIndex;)
        {
            var n = special.TryGetValue(i, out var l) ? l.Where(x => x != f && x.LastTokenIndex <= f.LastTokenIndex).OrderByDescending(x => x.LastTokenIndex).FirstOrDefault() : null;
            if (n != null) { sb.Append(R(n)); i = n.LastTokenIndex + 1; continue; }
            var t = toks[i++];
            var text = t.Text;
            if (t.TokenType == TSqlTokenType.Identifier && text.ToUpperInvariant() is "CLUSTERED" or "NONCLUSTERED") text = "";
            if (t.TokenType is TSqlTokenType.Clustered or TSqlTokenType.NonClustered) text = "";
            sb.Append(text);
        }
        return sb.ToString();
    }
}
