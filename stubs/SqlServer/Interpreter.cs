// Stand-in for Microsoft SQL Server: runs T-SQL batches, procedures and control flow, statements on PostgreSQL.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    // An error as SQL Server reports it.
    class SqlError : Exception
    {
        public int Number;
        public byte Class, State = 1;
        public bool AbortBatch;
        public bool Reported;
        public string Procedure;

        public SqlError(int number, byte severity, string message, bool abortBatch = false) : base(message)
        {
            Number = number;
            Class = severity;
            AbortBatch = abortBatch;
        }
    }

    class Variable
    {
        public string Name;
        public SqlType Type;
        public object Value = DBNull.Value;
    }

    // One scope: a batch, a procedure call or an sp_executesql call.
    class Frame
    {
        public readonly Dictionary<string, Variable> Vars = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
        public bool InProc;
        public string ProcName;
        public int ReturnValue;
        public readonly List<string> LocalTables = new List<string>();
        // SCOPE_IDENTITY(): the identity the scope's own last insert made, NULL until it makes one.
        public object ScopeIdentity = DBNull.Value;
    }

    enum Flow { Next, Break, Continue, Return }

    // A result buffered from PostgreSQL.
    class PgResult
    {
        public List<string> Names = new List<string>();
        public List<string> PgTypes = new List<string>();
        public List<object[]> Rows = new List<object[]>();
        public int Affected = -1;
        public bool HasRows => Names.Count > 0;
    }

    partial class Session
    {
        public string Database = "master";
        public Catalog Catalog;
        public NpgsqlConnection Pg;
        public NpgsqlTransaction Tx;
        public int TranCount;
        long txDescriptor;
        public bool NoCount;
        public TdsWriter Out;

        object lastIdentity = DBNull.Value;
        int rowCount, lastError, tryDepth;
        SqlError caught;
        readonly Dictionary<string, TableDef> tempTables = new Dictionary<string, TableDef>(StringComparer.OrdinalIgnoreCase);

        // ---- entry points ----

        public void RunBatch(string sql)
        {
            var frame = new Frame();
            try
            {
                RunText(sql, frame);
            }
            catch (SqlError e)
            {
                Report(e);
            }
            DropLocalTables(frame);
        }

        // Parses and runs T-SQL text in a frame; errors that end the batch come out as SqlError.
        void RunText(string sql, Frame frame)
        {
            var script = Parser.Parse(sql, out var errors);
            if (errors.Count > 0)
            {
                var e = errors[0];
                throw new SqlError(102, 15, $"Incorrect syntax near line {e.Line}: {e.Message}", abortBatch: true);
            }
            foreach (var batch in script.Batches)
                ExecList(batch.Statements, frame);
        }

        void Report(SqlError e)
        {
            if (e.Reported)
                return;
            e.Reported = true;
            OnMessage?.Invoke(e.Class > 10, $"Msg {e.Number}: {e.Message}");
            Out.Message(e.Class > 10, e.Number, e.State, e.Class, e.Message, e.Procedure, 1);
            if (e.Class > 10)
                Out.Done(TdsConst.TokDone, TdsConst.DoneMore | TdsConst.DoneError, 0, 0);
        }

        Flow ExecList(IEnumerable<TSqlStatement> statements, Frame frame)
        {
            foreach (var st in statements)
            {
                Flow flow;
                try
                {
                    flow = Exec(st, frame);
                }
                catch (SqlError e) when (tryDepth == 0)
                {
                    lastError = e.Number;
                    if (e.Procedure == null && frame.InProc)
                        e.Procedure = frame.ProcName;
                    Report(e);
                    if (e.AbortBatch)
                        throw;
                    continue;
                }
                catch (SqlError e)
                {
                    lastError = e.Number;
                    throw;
                }
                // A statement that ends without an error clears @@ERROR; the statements inside a
                // block, an IF, a loop, a TRY or a procedure set it themselves.
                if (!(st is BeginEndBlockStatement || st is IfStatement || st is WhileStatement || st is TryCatchStatement || st is ExecuteStatement))
                    lastError = 0;
                if (flow != Flow.Next)
                    return flow;
            }
            return Flow.Next;
        }

        // ---- statements ----

        Flow Exec(TSqlStatement st, Frame f)
        {
            switch (st)
            {
                case BeginEndBlockStatement b:
                    return ExecList(b.StatementList.Statements, f);
                case DeclareVariableStatement d:
                    foreach (var el in d.Declarations)
                    {
                        var v = new Variable { Name = el.VariableName.Value, Type = SqlType.FromReference(el.DataType) };
                        f.Vars[v.Name] = v;
                        if (el.Value != null)
                            v.Value = v.Type.Coerce(Eval(el.Value, f));
                    }
                    return Flow.Next;
                case DeclareTableVariableStatement dt:
                {
                    string name = dt.Body.VariableName.Value;
                    var def = new TableDef();
                    var tr = Translator.For(dt.Body.Definition, VarRenderer(f, null));
                    var parts = new List<string>();
                    foreach (var cd in dt.Body.Definition.ColumnDefinitions)
                    {
                        parts.Add(tr.ColumnDefinition(cd, out var col));
                        def.Columns.Add(col);
                    }
                    foreach (var tc in dt.Body.Definition.TableConstraints)
                    {
                        string c = tr.TableConstraint(tc);
                        if (c != null) parts.Add(c);
                    }
                    def.Name = name;
                    PgExec($"DROP TABLE IF EXISTS {Translator.Quote(name)}; CREATE TEMP TABLE {Translator.Quote(name)} ({string.Join(", ", parts)})", null);
                    tempTables[name] = def;
                    f.LocalTables.Add(name);
                    return Flow.Next;
                }
                case SetVariableStatement sv:
                {
                    var v = FindVar(f, sv.Variable.Name);
                    object value = Eval(sv.Expression, f);
                    v.Value = Assign(v, sv.AssignmentKind, value, f);
                    return Flow.Next;
                }
                case IfStatement i:
                    if (Test(i.Predicate, f))
                        return Exec(i.ThenStatement, f);
                    return i.ElseStatement != null ? Exec(i.ElseStatement, f) : Flow.Next;
                case WhileStatement w:
                    while (Test(w.Predicate, f))
                    {
                        var flow = Exec(w.Statement, f);
                        if (flow == Flow.Break) break;
                        if (flow == Flow.Return) return flow;
                    }
                    return Flow.Next;
                case BreakStatement:
                    return Flow.Break;
                case ContinueStatement:
                    return Flow.Continue;
                case ReturnStatement r:
                    if (r.Expression != null)
                        f.ReturnValue = Convert.ToInt32(SqlType.Of("int").Coerce(Eval(r.Expression, f)));
                    return Flow.Return;
                case BeginTransactionStatement:
                    BeginTran();
                    return Flow.Next;
                case CommitTransactionStatement:
                    CommitTran();
                    return Flow.Next;
                case RollbackTransactionStatement rb:
                    RollbackTran(rb.Name?.Value);
                    return Flow.Next;
                case SaveTransactionStatement sv2:
                    if (Tx != null && sv2.Name != null)
                        Tx.Save("u_" + sv2.Name.Value.ToLowerInvariant());
                    return Flow.Next;
                case PredicateSetStatement ps:
                    if ((ps.Options & SetOptions.NoCount) != 0)
                        NoCount = ps.IsOn;
                    return Flow.Next;
                case SetTransactionIsolationLevelStatement:
                case UseStatement:
                case SetCommandStatement:
                case SetStatisticsStatement:
                case SetRowCountStatement:
                case SetErrorLevelStatement:
                    return Flow.Next;
                case SetIdentityInsertStatement sii:
                    if (!sii.IsOn)
                        ResyncIdentity(sii.Table.BaseIdentifier.Value);
                    return Flow.Next;
                case PrintStatement p:
                {
                    object v = Eval(p.Expression, f);
                    Out.Message(false, 0, 1, 0, v is DBNull ? "" : TdsWriter.ValueText(v), f.ProcName, 1);
                    OnMessage?.Invoke(false, v is DBNull ? "" : TdsWriter.ValueText(v));
                    return Flow.Next;
                }
                case RaiseErrorStatement re:
                    RaiseError(re, f);
                    return Flow.Next;
                case ThrowStatement th:
                {
                    if (th.ErrorNumber == null)
                    {
                        if (caught != null) throw new SqlError(caught.Number, caught.Class, caught.Message) { State = caught.State };
                        throw new SqlError(10704, 16, "To rethrow an error, a THROW statement must be used inside a CATCH block.");
                    }
                    int num = Convert.ToInt32(Eval(th.ErrorNumber, f));
                    string msg = TdsWriter.ValueText(Eval(th.Message, f));
                    throw new SqlError(num, 16, msg) { State = Convert.ToByte(Eval(th.State, f)) };
                }
                case TryCatchStatement tc:
                {
                    tryDepth++;
                    try
                    {
                        var flow = ExecList(tc.TryStatements.Statements, f);
                        tryDepth--;
                        return flow;
                    }
                    catch (SqlError e)
                    {
                        tryDepth--;
                        // A deadlock's statement has rolled the transaction back already (PgExec).
                        if ((e.Number == 1205 && Tx != null) || (Tx != null && e.AbortBatch && false))
                            RollbackTran(null);
                        var saved = caught;
                        caught = e;
                        try { return ExecList(tc.CatchStatements.Statements, f); }
                        finally { caught = saved; }
                    }
                }
                case ExecuteStatement ex:
                    ExecExecute(ex.ExecuteSpecification, f);
                    return Flow.Next;
                case SelectStatement sel:
                    ExecSelect(sel, f);
                    return Flow.Next;
                case InsertStatement ins:
                    ExecInsert(ins, f);
                    return Flow.Next;
                case UpdateStatement up:
                {
                    var target = FindTable((up.UpdateSpecification.Target as NamedTableReference)?.SchemaObject.BaseIdentifier.Value);
                    if (target != null)
                        f = Converted(f, target, up.UpdateSpecification.SetClauses.OfType<AssignmentSetClause>().Where(a => a.Column != null)
                            .Select(a => (a.Column.MultiPartIdentifier.Identifiers.Last().Value, a.NewValue)));
                    var tr = Translator.For(up, VarRenderer(f, out var ps2));
                    RunDml(tr.Update(up.UpdateSpecification), ps2, TdsConst.CmdUpdate, f);
                    return Flow.Next;
                }
                case DeleteStatement del:
                {
                    var tr = Translator.For(del, VarRenderer(f, out var ps3));
                    RunDml(tr.Delete(del.DeleteSpecification), ps3, TdsConst.CmdDelete, f);
                    return Flow.Next;
                }
                case TruncateTableStatement tt:
                    PgExec("TRUNCATE TABLE " + Translator.Quote(tt.TableName.BaseIdentifier.Value) + " RESTART IDENTITY", null);
                    return Flow.Next;
                default:
                    if (IsCursorStatement(st))
                    {
                        ExecCursor(st, f);
                        return Flow.Next;
                    }
                    if (Ddl.Handles(st))
                    {
                        Ddl.Run(this, st, f);
                        return Flow.Next;
                    }
                    throw new SqlError(50000, 16, $"The stand-in does not support the statement {st.GetType().Name}.");
            }
        }

        object Assign(Variable v, AssignmentKind kind, object value, Frame f)
        {
            if (kind == AssignmentKind.Equals)
                return v.Type.Coerce(value);
            string op = kind switch
            {
                AssignmentKind.AddEquals => "+",
                AssignmentKind.SubtractEquals => "-",
                AssignmentKind.MultiplyEquals => "*",
                AssignmentKind.DivideEquals => "/",
                _ => "+"
            };
            var ps = new List<NpgsqlParameter>
            {
                new NpgsqlParameter { NpgsqlDbType = v.Type.PgParamType(), Value = v.Type.ToPg(v.Value) },
                new NpgsqlParameter { NpgsqlDbType = v.Type.PgParamType(), Value = v.Type.ToPg(v.Type.Coerce(value)) }
            };
            var r = PgExec($"SELECT $1 {op} $2", ps);
            return v.Type.Coerce(r.Rows[0][0]);
        }

        Variable FindVar(Frame f, string name)
        {
            if (f.Vars.TryGetValue(name, out var v))
                return v;
            throw new SqlError(137, 15, $"Must declare the scalar variable \"{name}\".", abortBatch: true);
        }

        // Renders variables as $n parameters of one PostgreSQL command.
        Func<string, string> VarRenderer(Frame f, out List<NpgsqlParameter> ps)
        {
            var list = new List<NpgsqlParameter>();
            var index = new Dictionary<string, int>();
            ps = list;
            return name =>
            {
                if (index.TryGetValue(name, out int n))
                    return "$" + n;
                var (type, value) = Lookup(f, name);
                object pg = type.ToPg(value);
                // SQL Server converts a NULL string to whatever type it meets; PostgreSQL does the
                // same with a NULL literal, but not with a text one, nor with an untyped parameter
                // where nothing gives it a type (@s IS NULL).
                if (type.IsString && pg is DBNull)
                    return "NULL";
                list.Add(new NpgsqlParameter { NpgsqlDbType = type.PgParamType(), Value = pg });
                index[name] = list.Count;
                return "$" + list.Count;
            };
        }

        Func<string, string> VarRenderer(Frame f, object unused) => VarRenderer(f, out _);

        (SqlType, object) Lookup(Frame f, string name)
        {
            switch (name)
            {
                case "@@rowcount": return (SqlType.Of("int"), rowCount);
                case "@@error": return (SqlType.Of("int"), lastError);
                case "@@identity": return (new SqlType("decimal", 0, 38, 0), lastIdentity);
                case "scope_identity()": return (new SqlType("decimal", 0, 38, 0), f.ScopeIdentity);
                case "@@trancount": return (SqlType.Of("int"), TranCount);
                case "@@spid": return (SqlType.Of("smallint"), (short)Pg.ProcessID);
                case "@@fetch_status": return (SqlType.Of("int"), fetchStatus);
                case "@@version": return (SqlType.Of("nvarchar"), "Microsoft SQL Server stand-in on PostgreSQL");
                case "@@servername": return (SqlType.Of("nvarchar"), "STANDIN");
                case "error_message()": return (SqlType.Of("nvarchar"), caught != null ? caught.Message : DBNull.Value);
                case "error_number()": return (SqlType.Of("int"), caught != null ? caught.Number : DBNull.Value);
                case "error_severity()": return (SqlType.Of("int"), caught != null ? (int)caught.Class : DBNull.Value);
                case "error_state()": return (SqlType.Of("int"), caught != null ? (int)caught.State : DBNull.Value);
                case "error_line()": return (SqlType.Of("int"), caught != null ? 1 : DBNull.Value);
                case "error_procedure()": return (SqlType.Of("nvarchar"), (object)caught?.Procedure ?? DBNull.Value);
                case "xact_state()": return (SqlType.Of("smallint"), (short)(Tx != null ? 1 : 0));
            }
            var v = FindVar(f, name);
            return (v.Type, v.Value);
        }

        // Evaluates a scalar expression on PostgreSQL.
        object Eval(ScalarExpression e, Frame f)
        {
            switch (e)
            {
                case NullLiteral: return DBNull.Value;
                case IntegerLiteral il when int.TryParse(il.Value, out int i): return i;
                case StringLiteral sl: return sl.Value;
                case VariableReference vr: return FindVar(f, vr.Name).Value;
                case UnaryExpression ue when ue.UnaryExpressionType == UnaryExpressionType.Negative && ue.Expression is IntegerLiteral il2
                    && int.TryParse(il2.Value, out int i2):
                    return -i2;
            }
            var tr = Translator.For(e, VarRenderer(f, out var ps));
            var r = PgExec("SELECT " + tr.Render(e), ps);
            return ResultValue(r, 0);
        }

        bool Test(BooleanExpression b, Frame f)
        {
            var tr = Translator.For(b, VarRenderer(f, out var ps));
            var r = PgExec("SELECT CASE WHEN " + tr.Render(b) + " THEN 1 ELSE 0 END", ps);
            return Convert.ToInt32(r.Rows[0][0]) == 1;
        }

        object ResultValue(PgResult r, int col)
        {
            if (r.Rows.Count == 0)
                return DBNull.Value;
            return r.Rows[0][col] ?? DBNull.Value;
        }

        void RaiseError(RaiseErrorStatement re, Frame f)
        {
            object first = Eval(re.FirstParameter, f);
            int severity = Convert.ToInt32(Eval(re.SecondParameter, f));
            int state = Convert.ToInt32(Eval(re.ThirdParameter, f));
            int number = 50000;
            string msg;
            if (first is string s)
            {
                var args = re.OptionalParameters.Select(p => Eval(p, f)).ToList();
                msg = FormatMessage(s, args);
            }
            else
            {
                number = Convert.ToInt32(first);
                msg = $"Error {number}";
            }
            var err = new SqlError(number, (byte)Math.Min(Math.Max(severity, 0), 25), msg) { State = (byte)state };
            if (severity <= 10)
            {
                Out.Message(false, number, err.State, err.Class, msg, f.ProcName, 1);
                return;
            }
            throw err;
        }

        // printf-like formatting of RAISERROR messages (%s, %d, %i, %u, %%).
        static string FormatMessage(string fmt, List<object> args)
        {
            var sb = new System.Text.StringBuilder();
            int a = 0;
            for (int i = 0; i < fmt.Length; i++)
            {
                if (fmt[i] != '%' || i + 1 >= fmt.Length)
                {
                    sb.Append(fmt[i]);
                    continue;
                }
                int j = i + 1;
                if (fmt[j] == '%') { sb.Append('%'); i = j; continue; }
                while (j < fmt.Length && "-+ #0123456789.lh".IndexOf(fmt[j]) >= 0) j++;
                if (j < fmt.Length && "sdiuxXo".IndexOf(fmt[j]) >= 0)
                {
                    object v = a < args.Count ? args[a++] : null;
                    sb.Append(v == null || v is DBNull ? "(null)" : TdsWriter.ValueText(v));
                    i = j;
                }
                else
                    sb.Append(fmt[i]);
            }
            return sb.ToString();
        }

        // ---- SELECT / INSERT / UPDATE / DELETE ----

        void ExecSelect(SelectStatement sel, Frame f)
        {
            var spec = sel.QueryExpression as QuerySpecification;
            if (spec != null && spec.SelectElements.Any(e => e is SelectSetVariable))
            {
                AssignSelect(sel, spec, f);
                return;
            }
            var tr = Translator.For(sel, VarRenderer(f, out var ps));
            if (sel.Into != null)
            {
                string target = sel.Into.BaseIdentifier.Value;
                int intoKeyword = tr.TokenBefore(sel.Into.FirstTokenIndex);
                tr.Remove(intoKeyword, sel.Into.LastTokenIndex);
                string query = tr.Render(sel.QueryExpression);
                bool temp = target.StartsWith("#");
                var r0 = PgExec("CREATE " + (temp ? "TEMP " : "") + "TABLE " + Translator.Quote(target) + " AS " + query, ps);
                rowCount = Math.Max(r0.Affected, 0);
                if (!temp)
                    Ddl.RememberSelectInto(this, target);
                Done(TdsConst.CmdInsert, rowCount, f);
                return;
            }
            string sql = Render(tr, sel);
            var r = PgExec(sql, ps);
            var names = Translator.ResultNames(sel.QueryExpression);
            SendResult(r, tr.Info, names, f, Translator.ResultCasts(sel.QueryExpression));
        }

        string Render(Translator tr, TSqlStatement st)
        {
            // WITH common table expressions and the query itself render as written.
            return tr.Render(st);
        }

        void AssignSelect(SelectStatement sel, QuerySpecification spec, Frame f)
        {
            var tr = Translator.For(sel, VarRenderer(f, out var ps));
            var targets = new List<SelectSetVariable>();
            var exprs = new List<string>();
            foreach (var el in spec.SelectElements)
            {
                if (el is SelectSetVariable sv)
                {
                    targets.Add(sv);
                    exprs.Add(tr.Render(sv.Expression) + " AS \"__v" + targets.Count + "\"");
                }
            }
            // Replace the select list by the assigned expressions.
            int first = spec.SelectElements[0].FirstTokenIndex;
            int last = spec.SelectElements[spec.SelectElements.Count - 1].LastTokenIndex;
            string head = tr.Render(spec.FirstTokenIndex, first - 1);
            string tail = tr.Render(last + 1, sel.LastTokenIndex);
            if (spec.TopRowFilter != null)
            {
                head = "SELECT ";
                tail = tail + " LIMIT " + tr.Render(spec.TopRowFilter.Expression);
            }
            var r = PgExec(head + " " + string.Join(", ", exprs) + " " + tail, ps);
            rowCount = r.Rows.Count;
            if (r.Rows.Count > 0)
            {
                var row = r.Rows[r.Rows.Count - 1];
                for (int i = 0; i < targets.Count; i++)
                {
                    var v = FindVar(f, targets[i].Variable.Name);
                    v.Value = Assign(v, targets[i].AssignmentKind, row[i] ?? DBNull.Value, f);
                }
            }
        }

        void ExecInsert(InsertStatement ins, Frame f)
        {
            // The scope whose SCOPE_IDENTITY() the insert sets: f may become a converted copy below.
            var scope = f;
            var spec = ins.InsertSpecification;
            if (spec.InsertSource is ExecuteInsertSource)
                throw new SqlError(50000, 16, "INSERT ... EXEC is not supported by the stand-in.");
            string table = (spec.Target as NamedTableReference)?.SchemaObject.BaseIdentifier.Value
                ?? (spec.Target as VariableTableReference)?.Variable.Name;
            var def = FindTable(table);
            var items = spec.InsertSource is SelectInsertSource sel && sel.Select is QuerySpecification q
                ? q.SelectElements.Select(e => (e as SelectScalarExpression)?.Expression).ToList()
                : spec.InsertSource is ValuesInsertSource v && v.RowValues.Count == 1 ? v.RowValues[0].ColumnValues.ToList() : null;
            var columns = def == null ? null : spec.Columns.Count > 0
                ? spec.Columns.Select(c => c.MultiPartIdentifier.Identifiers.Last().Value).ToList()
                : def.Columns.Where(c => !c.Identity).Select(c => c.Name).ToList();
            if (items != null && columns != null)
                f = Converted(f, def, columns.Zip(items, (c, e) => (c, e)));
            var tr = Translator.For(ins, VarRenderer(f, out var ps));
            string sql = tr.Insert(spec, def);
            var identity = def?.Identity;
            if (identity != null && spec.OutputClause == null)
            {
                var r = PgExec(sql + " RETURNING " + Translator.Quote(identity.Name), ps);
                rowCount = r.Rows.Count;
                if (r.Rows.Count > 0)
                    scope.ScopeIdentity = lastIdentity = Convert.ToDecimal(r.Rows[r.Rows.Count - 1][0]);
                Done(TdsConst.CmdInsert, rowCount, f);
                return;
            }
            RunDml(sql, ps, TdsConst.CmdInsert, f);
        }

        // SQL Server converts a string variable put into a column of another type; PostgreSQL
        // doesn't, so the statement gets a frame where such a variable holds the column's type.
        Frame Converted(Frame f, TableDef def, IEnumerable<(string column, ScalarExpression value)> pairs)
        {
            Frame copy = null;
            foreach (var (column, value) in pairs)
            {
                var col = def.Find(column);
                if (value is VariableReference vr && col != null && !col.Type.IsString && f.Vars.TryGetValue(vr.Name, out var v) && v.Type.IsString)
                {
                    if (copy == null)
                    {
                        copy = new Frame { InProc = f.InProc, ProcName = f.ProcName, ScopeIdentity = f.ScopeIdentity };
                        foreach (var kv in f.Vars)
                            copy.Vars[kv.Key] = kv.Value;
                    }
                    copy.Vars[vr.Name] = new Variable { Name = vr.Name, Type = col.Type, Value = col.Type.Coerce(v.Value) };
                }
            }
            return copy ?? f;
        }

        public TableDef FindTable(string name)
        {
            if (name == null) return null;
            if (tempTables.TryGetValue(name, out var t)) return t;
            return Catalog.Table(name);
        }

        void RunDml(string sql, List<NpgsqlParameter> ps, ushort cmd, Frame f)
        {
            var r = PgExec(sql, ps);
            rowCount = Math.Max(r.Affected, 0);
            Done(cmd, rowCount, f);
        }

        void Done(ushort cmd, long count, Frame f)
        {
            ushort status = TdsConst.DoneMore;
            if (!NoCount) status |= TdsConst.DoneCount;
            if (Tx != null) status |= TdsConst.DoneInXact;
            Out.Done(f.InProc ? TdsConst.TokDoneInProc : TdsConst.TokDone, status, cmd, NoCount ? 0 : count);
        }

        // Sends a PostgreSQL result as a SQL Server result set.
        void SendResult(PgResult r, Translation info, List<string> names, Frame f, List<SqlType> casts = null)
        {
            if (!r.HasRows)
            {
                rowCount = Math.Max(r.Affected, 0);
                Done(TdsConst.CmdSelect, rowCount, f);
                return;
            }
            var cols = new List<ResultColumn>();
            for (int i = 0; i < r.Names.Count; i++)
            {
                string name = names != null && names.Count == r.Names.Count ? names[i] : Spelling(r.Names[i], info);
                string declaredFrom = names != null && names.Count == r.Names.Count && names[i] != "" ? names[i] : r.Names[i];
                var type = ResultType(r.PgTypes[i], declaredFrom, info);
                if (type.Name == "smallint" && casts != null && casts.Count == r.Names.Count && casts[i]?.Name is "bit" or "tinyint")
                    type = casts[i];
                var col = ResultColumn.ForType(name, type);
                col.FitTo(r.Rows, i);
                cols.Add(col);
            }
            Out.ResultSet(cols, r.Rows);
            rowCount = r.Rows.Count;
            Done(TdsConst.CmdSelect, rowCount, f);
        }

        string Spelling(string pgName, Translation info)
        {
            if (pgName == "?column?")
                return "";
            if (info != null && info.Spellings.TryGetValue(pgName, out var s))
                return s;
            foreach (var c in Catalog.AllColumnNames())
                if (c.Equals(pgName, StringComparison.OrdinalIgnoreCase))
                    return c;
            return pgName;
        }

        SqlType ResultType(string pgType, string column, Translation info)
        {
            // "timestamp(3) without time zone" -> "timestamp without time zone", "numeric(18,2)" -> "numeric"
            pgType = System.Text.RegularExpressions.Regex.Replace(pgType, @"\([^)]*\)", "");
            switch (pgType)
            {
                case "integer": return SqlType.Of("int");
                case "bigint": return SqlType.Of("bigint");
                case "smallint":
                {
                    var declared = DeclaredType(column, info);
                    if (declared != null && (declared.Name == "bit" || declared.Name == "tinyint"))
                        return declared;
                    return SqlType.Of("smallint");
                }
                case "boolean": return SqlType.Of("bit");
                case "double precision": return SqlType.Of("float");
                case "real": return SqlType.Of("real");
                case "numeric":
                {
                    var declared = DeclaredType(column, info);
                    if (declared != null && (declared.Name is "decimal" or "numeric" or "money" or "smallmoney"))
                        return declared;
                    return new SqlType("decimal", 0, 38, 0);
                }
                case "bytea": return SqlType.Of("varbinary");
                case "uuid": return SqlType.Of("uniqueidentifier");
                case "date":
                case "timestamp without time zone":
                case "timestamp with time zone":
                    return SqlType.Of("datetime");
                default: return SqlType.Of("nvarchar");
            }
        }

        SqlType DeclaredType(string column, Translation info)
        {
            if (string.IsNullOrEmpty(column))
                return null;
            var tables = info?.Tables ?? new HashSet<string>();
            foreach (var t in tables)
            {
                if (tempTables.TryGetValue(t, out var tt))
                {
                    var c = tt.Find(column);
                    if (c != null) return c.Type;
                }
            }
            return Catalog.DeclaredType(column, tables);
        }

        // ---- PostgreSQL execution with SQL Server error semantics ----

        public PgResult PgExec(string sql, List<NpgsqlParameter> ps)
        {
            bool savepoint = Tx != null;
            if (savepoint)
                Tx.Save("standin_stmt");
            try
            {
                var result = new PgResult();
                using (var cmd = new NpgsqlCommand(sql, Pg, Tx))
                {
                    if (ps != null)
                        foreach (var p in ps)
                            cmd.Parameters.Add(p);
                    using var reader = cmd.ExecuteReader();
                    if (reader.FieldCount > 0)
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            result.Names.Add(reader.GetName(i));
                            result.PgTypes.Add(reader.GetDataTypeName(i));
                        }
                        while (reader.Read())
                        {
                            var row = new object[reader.FieldCount];
                            for (int i = 0; i < row.Length; i++)
                                row[i] = ReadValue(reader, i);
                            result.Rows.Add(row);
                        }
                    }
                    while (reader.NextResult()) { }
                    result.Affected = reader.RecordsAffected;
                }
                if (savepoint)
                    Tx.Release("standin_stmt");
                if (Program.Verbose)
                    Console.WriteLine("  pg> " + sql.Replace("\n", " "));
                return result;
            }
            catch (PostgresException e)
            {
                if (Program.Verbose)
                    Console.WriteLine("  pg! " + sql.Replace("\n", " ") + "\n      " + e.MessageText);
                if (savepoint && Tx != null)
                {
                    try { Tx.Rollback("standin_stmt"); } catch (Exception) { }
                }
                var err = MapError(e);
                if (err.Number == 1205 && Tx != null)
                    RollbackTran(null);
                throw err;
            }
            catch (InvalidCastException e)
            {
                throw new SqlError(245, 16, "Conversion failed: " + e.Message);
            }
            catch (OverflowException e)
            {
                throw new SqlError(8115, 16, "Arithmetic overflow error: " + e.Message);
            }
        }

        static object ReadValue(NpgsqlDataReader reader, int i)
        {
            if (reader.IsDBNull(i))
                return DBNull.Value;
            try
            {
                object v = reader.GetValue(i);
                if (v is DateOnly d) return d.ToDateTime(TimeOnly.MinValue);
                if (v is DateTimeOffset dto) return dto.LocalDateTime;
                if (v is TimeOnly t) return t.ToString("HH:mm:ss.fffffff");
                if (v is TimeSpan ts) return ts.ToString();
                return v;
            }
            catch (InvalidCastException)
            {
                return reader.GetFieldValue<string>(i);
            }
            catch (OverflowException)
            {
                return (decimal)reader.GetDouble(i);
            }
        }

        SqlError MapError(PostgresException e)
        {
            string code = e.SqlState;
            switch (code)
            {
                case "23505":
                {
                    bool index = e.ConstraintName != null && Catalog.UniqueIndexes.Contains(e.ConstraintName);
                    if (index)
                        return new SqlError(2601, 14, $"Cannot insert duplicate key row in object 'dbo.{e.TableName}' with unique index '{e.ConstraintName}'. {e.Detail}");
                    return new SqlError(2627, 14, $"Violation of PRIMARY KEY or UNIQUE KEY constraint '{e.ConstraintName}'. Cannot insert duplicate key in object 'dbo.{e.TableName}'. {e.Detail}");
                }
                case "23503":
                    return new SqlError(547, 16, $"The statement conflicted with the FOREIGN KEY constraint \"{e.ConstraintName}\". The conflict occurred in database \"{Database}\", table \"dbo.{e.TableName}\". {e.Detail}");
                case "23502":
                    return new SqlError(515, 16, $"Cannot insert the value NULL into column '{e.ColumnName}', table '{Database}.dbo.{e.TableName}'; column does not allow nulls. INSERT fails.");
                case "23514":
                    return new SqlError(547, 16, $"The statement conflicted with the CHECK constraint \"{e.ConstraintName}\". The conflict occurred in database \"{Database}\", table \"dbo.{e.TableName}\".");
                case "40P01":
                    return new SqlError(1205, 13, "Transaction was deadlocked on lock resources with another process and has been chosen as the deadlock victim. Rerun the transaction.", abortBatch: true);
                case "40001":
                    return new SqlError(1205, 13, "Transaction was deadlocked (serialization failure). Rerun the transaction.", abortBatch: true);
                case "42P01":
                    return new SqlError(208, 16, "Invalid object name: " + e.MessageText, abortBatch: true);
                case "42703":
                    return new SqlError(207, 16, "Invalid column name: " + e.MessageText, abortBatch: true);
                case "42883":
                    return new SqlError(195, 15, "Not a recognized built-in function or operator: " + e.MessageText, abortBatch: true);
                case "42P07":
                    return new SqlError(2714, 16, "There is already an object named in the database: " + e.MessageText, abortBatch: true);
                case "22012":
                    return new SqlError(8134, 16, "Divide by zero error encountered.");
                case "22001":
                    return new SqlError(8152, 16, "String or binary data would be truncated.");
                case "22003":
                    return new SqlError(8115, 16, "Arithmetic overflow error: " + e.MessageText);
                case "22P02":
                case "22007":
                case "22008":
                    return new SqlError(245, 16, "Conversion failed: " + e.MessageText);
                case "57014":
                    return new SqlError(3617, 16, "The query was canceled.", abortBatch: true);
                default:
                    if (code.StartsWith("42"))
                        return new SqlError(102, 15, "Incorrect syntax or unsupported construct: " + e.MessageText, abortBatch: true);
                    return new SqlError(50000, 16, e.MessageText);
            }
        }

        void ResyncIdentity(string table)
        {
            var def = Catalog.Table(table);
            if (def?.Identity == null)
                return;
            string t = Translator.Quote(table), c = Translator.Quote(def.Identity.Name);
            PgExec($"SELECT setval(pg_get_serial_sequence('{t.Replace("'", "''")}', '{def.Identity.Name.ToLowerInvariant()}'), COALESCE((SELECT max({c}) FROM {t}), 0) + 1, false)", null);
        }

        // ---- transactions ----

        public void BeginTran()
        {
            if (TranCount == 0)
            {
                Tx = Pg.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
                txDescriptor++;
                // Announced at the end of the request: SqlClient (Mono) hangs when one response both
                // begins and ends a transaction, so a transaction that ends in the same request is never announced.
                beginPending = true;
            }
            TranCount++;
        }

        public void CommitTran()
        {
            if (TranCount == 0)
                throw new SqlError(3902, 16, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            TranCount--;
            if (TranCount == 0)
            {
                var tx = Tx;
                Tx = null;
                try
                {
                    tx.Commit();
                }
                catch (PostgresException e)
                {
                    throw MapError(e);
                }
                finally
                {
                    if (beginPending)
                        beginPending = false;
                    else
                        Out.EnvChangeBytes(9, Array.Empty<byte>(), BitConverter.GetBytes(txDescriptor));
                }
            }
        }

        public void RollbackTran(string savepoint)
        {
            if (TranCount == 0 || Tx == null)
            {
                TranCount = 0;
                throw new SqlError(3903, 16, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            }
            if (savepoint != null)
            {
                try
                {
                    Tx.Rollback("u_" + savepoint.ToLowerInvariant());
                    return;
                }
                catch (PostgresException)
                {
                    // not a savepoint name: the name of the transaction, roll back everything
                }
            }
            var tx = Tx;
            Tx = null;
            TranCount = 0;
            try { tx.Rollback(); } catch (Exception) { }
            if (beginPending)
                beginPending = false;
            else
                Out.EnvChangeBytes(10, Array.Empty<byte>(), BitConverter.GetBytes(txDescriptor));
        }

        bool beginPending;

        // Called after each request, before the response is sent.
        public void EndRequest()
        {
            if (beginPending && Tx != null)
            {
                Out.EnvChangeBytes(8, BitConverter.GetBytes(txDescriptor), Array.Empty<byte>());
                Out.Done(TdsConst.TokDone, TdsConst.DoneInXact, 0, 0);
            }
            beginPending = false;
        }

        // ---- scope ends ----

        void DropLocalTables(Frame f)
        {
            foreach (var t in f.LocalTables)
            {
                tempTables.Remove(t);
                try { PgExec("DROP TABLE IF EXISTS " + Translator.Quote(t), null); } catch (SqlError) { }
            }
            f.LocalTables.Clear();
        }

        public void RegisterTempTable(TableDef def, Frame f)
        {
            tempTables[def.Name] = def;
            if (f.InProc)
                f.LocalTables.Add(def.Name);
        }

        public void Reset()
        {
            if (Tx != null)
            {
                try { Tx.Rollback(); } catch (Exception) { }
                Tx = null;
            }
            TranCount = 0;
            NoCount = false;
            tempTables.Clear();
            try
            {
                using var cmd = new NpgsqlCommand("DISCARD TEMP", Pg);
                cmd.ExecuteNonQuery();
            }
            catch (Exception) { }
        }
    }
}
