// Stand-in for Microsoft SQL Server: CREATE/ALTER/DROP of tables, indexes, views, procedures and functions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Npgsql;

namespace SqlServerStandIn
{
    static class Ddl
    {
        public static bool Handles(TSqlStatement st) =>
            st is CreateTableStatement || st is CreateIndexStatement || st is ViewStatementBody
            || st is ProcedureStatementBody || st is FunctionStatementBody || st is CreateTriggerStatement
            || st is DropTableStatement || st is DropViewStatement || st is DropProcedureStatement
            || st is DropFunctionStatement || st is DropIndexStatement
            || st is AlterTableAddTableElementStatement || st is AlterTableAlterColumnStatement
            || st is AlterTableDropTableElementStatement || st is AlterTableConstraintModificationStatement
            || st is AlterTableSetStatement;

        static string Text(TSqlFragment f)
        {
            var sb = new StringBuilder();
            for (int i = f.FirstTokenIndex; i <= f.LastTokenIndex; i++)
                sb.Append(f.ScriptTokenStream[i].Text);
            return sb.ToString();
        }

        static string Q(string name) => Translator.Quote(name);

        static string IndexName(string table, string index) => (table + "__" + index).ToLowerInvariant();

        public static void Run(Session s, TSqlStatement st, Frame f)
        {
            Func<string, string> noVars = v => throw new SqlError(137, 15, $"Must declare the scalar variable \"{v}\".");
            switch (st)
            {
                case CreateTableStatement ct:
                {
                    var def = new TableDef();
                    string sql = Translator.For(ct, noVars).CreateTable(ct, def);
                    s.PgExec(sql, null);
                    if (def.Name.StartsWith("#"))
                        s.RegisterTempTable(def, f);
                    else
                    {
                        lock (s.Catalog.Lock) s.Catalog.Tables[def.Name] = def;
                        Persist(s, "table", def.Name, Text(ct));
                    }
                    break;
                }
                case CreateIndexStatement ci:
                {
                    string table = ci.OnName.BaseIdentifier.Value;
                    var tr = Translator.For(ci, noVars);
                    string name = IndexName(table, ci.Name.Value);
                    var sql = new StringBuilder("CREATE " + (ci.Unique ? "UNIQUE " : "") + "INDEX " + Q(name) + " ON " + Q(table) + " (");
                    sql.Append(string.Join(", ", ci.Columns.Select(c => Q(c.Column.MultiPartIdentifier.Identifiers.Last().Value)
                        + (c.SortOrder == SortOrder.Descending ? " DESC" : ""))));
                    sql.Append(')');
                    if (ci.IncludeColumns.Count > 0)
                        sql.Append(" INCLUDE (").Append(string.Join(", ", ci.IncludeColumns.Select(c => Q(c.MultiPartIdentifier.Identifiers.Last().Value)))).Append(')');
                    if (ci.FilterPredicate != null)
                        sql.Append(" WHERE ").Append(tr.Render(ci.FilterPredicate));
                    s.PgExec(sql.ToString(), null);
                    if (!table.StartsWith("#"))
                    {
                        ApplyToCatalog(s.Catalog, ci);
                        Persist(s, "index", table, Text(ci));
                    }
                    break;
                }
                case ViewStatementBody vs:
                {
                    string name = vs.SchemaObjectName.BaseIdentifier.Value;
                    var tr = Translator.For(vs.SelectStatement, noVars);
                    string cols = vs.Columns.Count > 0 ? " (" + string.Join(", ", vs.Columns.Select(c => Q(c.Value))) + ")" : "";
                    string body = tr.Render(vs.SelectStatement);
                    try
                    {
                        s.PgExec("CREATE OR REPLACE VIEW " + Q(name) + cols + " AS " + body, null);
                    }
                    catch (SqlError)
                    {
                        s.PgExec("DROP VIEW IF EXISTS " + Q(name) + "; CREATE VIEW " + Q(name) + cols + " AS " + body, null);
                    }
                    lock (s.Catalog.Lock) s.Catalog.Views[name] = tr.Info.Tables.ToList();
                    Forget(s, "view", name);
                    Persist(s, "view", name, Text(vs));
                    break;
                }
                case ProcedureStatementBody ps:
                {
                    string name = ps.ProcedureReference.Name.BaseIdentifier.Value;
                    ApplyToCatalog(s.Catalog, ps);
                    Forget(s, "proc", name);
                    Persist(s, "proc", name, Text(ps));
                    break;
                }
                case FunctionStatementBody fs:
                {
                    string name = fs.Name.BaseIdentifier.Value;
                    s.PgExec(FunctionSql(s, fs), null);
                    ApplyToCatalog(s.Catalog, fs);
                    Forget(s, "func", name);
                    Persist(s, "func", name, Text(fs));
                    break;
                }
                case CreateTriggerStatement tg:
                {
                    if (tg.TriggerType == TriggerType.InsteadOf)
                        throw new SqlError(50000, 16, "INSTEAD OF triggers are not supported by the stand-in.");
                    foreach (var action in tg.TriggerActions)
                        s.PgExec(TriggerSql(tg.Name.BaseIdentifier.Value, tg.TriggerObject.Name.BaseIdentifier.Value, action.TriggerActionType, tg.StatementList), null);
                    Persist(s, "trigger", tg.Name.BaseIdentifier.Value, Text(tg));
                    break;
                }
                case DropTableStatement dt:
                    foreach (var o in dt.Objects)
                    {
                        string name = o.BaseIdentifier.Value;
                        s.PgExec("DROP TABLE " + (dt.IsIfExists ? "IF EXISTS " : "") + Q(name) + " CASCADE", null);
                        lock (s.Catalog.Lock) s.Catalog.Tables.Remove(name);
                        if (!name.StartsWith("#"))
                            Forget(s, null, name);
                    }
                    break;
                case DropViewStatement dv:
                    foreach (var o in dv.Objects)
                    {
                        string name = o.BaseIdentifier.Value;
                        s.PgExec("DROP VIEW " + (dv.IsIfExists ? "IF EXISTS " : "") + Q(name), null);
                        lock (s.Catalog.Lock) s.Catalog.Views.Remove(name);
                        Forget(s, "view", name);
                    }
                    break;
                case DropProcedureStatement dp:
                    foreach (var o in dp.Objects)
                    {
                        string name = o.BaseIdentifier.Value;
                        if (s.Catalog.Routine(name) == null && !dp.IsIfExists)
                            throw new SqlError(3701, 11, $"Cannot drop the procedure '{name}', because it does not exist or you do not have permission.");
                        lock (s.Catalog.Lock) s.Catalog.Routines.Remove(name);
                        Forget(s, "proc", name);
                    }
                    break;
                case DropFunctionStatement df:
                    foreach (var o in df.Objects)
                    {
                        string name = o.BaseIdentifier.Value;
                        s.PgExec("DROP FUNCTION " + (df.IsIfExists ? "IF EXISTS " : "") + Q(name), null);
                        lock (s.Catalog.Lock) s.Catalog.Routines.Remove(name);
                        Forget(s, "func", name);
                    }
                    break;
                case DropIndexStatement di:
                    foreach (var c in di.DropIndexClauses.OfType<DropIndexClause>())
                    {
                        string table = c.Object.BaseIdentifier.Value;
                        string name = IndexName(table, c.Index.Value);
                        s.PgExec("DROP INDEX " + (di.IsIfExists ? "IF EXISTS " : "") + Q(name), null);
                        lock (s.Catalog.Lock) s.Catalog.UniqueIndexes.Remove(name);
                    }
                    break;
                case AlterTableAddTableElementStatement add:
                {
                    string table = add.SchemaObjectName.BaseIdentifier.Value;
                    var tr = Translator.For(add, noVars);
                    var parts = new List<string>();
                    foreach (var cd in add.Definition.ColumnDefinitions)
                        parts.Add("ADD COLUMN " + tr.ColumnDefinition(cd, out _));
                    foreach (var tc in add.Definition.TableConstraints)
                    {
                        if (tc is DefaultConstraintDefinition dc && dc.Column != null)
                            parts.Add("ALTER COLUMN " + Q(dc.Column.Value) + " SET DEFAULT " + tr.Render(dc.Expression));
                        else
                        {
                            string c = tr.TableConstraint(tc);
                            if (c != null) parts.Add("ADD " + c);
                        }
                    }
                    if (parts.Count > 0)
                        s.PgExec("ALTER TABLE " + Q(table) + " " + string.Join(", ", parts), null);
                    if (add.Definition.ColumnDefinitions.Count > 0)
                    {
                        ApplyToCatalog(s.Catalog, add);
                        Persist(s, "alter", table, Text(add));
                    }
                    break;
                }
                case AlterTableAlterColumnStatement alt:
                {
                    string table = alt.SchemaObjectName.BaseIdentifier.Value;
                    if (alt.DataType != null)
                    {
                        var type = SqlType.FromReference(alt.DataType);
                        string col = Q(alt.ColumnIdentifier.Value);
                        s.PgExec($"ALTER TABLE {Q(table)} ALTER COLUMN {col} TYPE {type.PgType()} USING {col}::{type.PgType()}", null);
                        ApplyToCatalog(s.Catalog, alt);
                        Persist(s, "alter", table, Text(alt));
                    }
                    break;
                }
                case AlterTableDropTableElementStatement drop:
                {
                    string table = drop.SchemaObjectName.BaseIdentifier.Value;
                    foreach (var el in drop.AlterTableDropTableElements)
                    {
                        string what = el.TableElementType == TableElementType.Column ? "COLUMN" : "CONSTRAINT";
                        if (el.TableElementType == TableElementType.Index)
                        {
                            s.PgExec("DROP INDEX IF EXISTS " + Q(IndexName(table, el.Name.Value)), null);
                            continue;
                        }
                        s.PgExec($"ALTER TABLE {Q(table)} DROP {what} {(el.IsIfExists ? "IF EXISTS " : "")}{Q(el.Name.Value)}", null);
                    }
                    ApplyToCatalog(s.Catalog, drop);
                    Persist(s, "alter", table, Text(drop));
                    break;
                }
                case AlterTableConstraintModificationStatement:
                case AlterTableSetStatement:
                    break;
            }
        }

        static void Persist(Session s, string kind, string name, string body)
        {
            s.PgExec("INSERT INTO standin.ddl (kind, name, body) VALUES ($1, $2, $3)", new List<NpgsqlParameter>
            {
                new NpgsqlParameter { Value = kind }, new NpgsqlParameter { Value = name.ToLowerInvariant() }, new NpgsqlParameter { Value = body }
            });
        }

        static void Forget(Session s, string kind, string name)
        {
            if (kind == null)
                s.PgExec("DELETE FROM standin.ddl WHERE name = $1 AND kind IN ('table', 'alter', 'index')",
                    new List<NpgsqlParameter> { new NpgsqlParameter { Value = name.ToLowerInvariant() } });
            else
                s.PgExec("DELETE FROM standin.ddl WHERE name = $1 AND kind = $2",
                    new List<NpgsqlParameter> { new NpgsqlParameter { Value = name.ToLowerInvariant() }, new NpgsqlParameter { Value = kind } });
        }

        // SELECT ... INTO table: remember the new table's columns as PostgreSQL made them.
        public static void RememberSelectInto(Session s, string table)
        {
            var r = s.PgExec("SELECT a.attname, format_type(a.atttypid, a.atttypmod) FROM pg_attribute a WHERE a.attrelid = $1::regclass AND a.attnum > 0 AND NOT a.attisdropped ORDER BY a.attnum",
                new List<NpgsqlParameter> { new NpgsqlParameter { Value = Q(table) } });
            var sb = new StringBuilder("CREATE TABLE [" + table + "] (");
            sb.Append(string.Join(", ", r.Rows.Select(row => "[" + row[0] + "] " + SqlTypeText((string)row[1]))));
            sb.Append(')');
            var script = Parser.Parse(sb.ToString(), out var errors);
            if (errors.Count == 0)
            {
                ApplyToCatalog(s.Catalog, script.Batches[0].Statements[0]);
                Persist(s, "table", table, sb.ToString());
            }
        }

        static string SqlTypeText(string pg)
        {
            if (pg.StartsWith("character varying")) return "nvarchar" + pg.Substring("character varying".Length);
            if (pg.StartsWith("numeric")) return "decimal" + pg.Substring(7);
            if (pg.StartsWith("timestamp")) return "datetime";
            return pg switch
            {
                "integer" => "int",
                "bigint" => "bigint",
                "smallint" => "smallint",
                "double precision" => "float",
                "real" => "real",
                "bytea" => "varbinary(max)",
                "uuid" => "uniqueidentifier",
                "date" => "date",
                _ => "nvarchar(max)"
            };
        }

        // Updates the catalog for a DDL statement (also used when reading standin.ddl back).
        public static void ApplyToCatalog(Catalog c, TSqlStatement st)
        {
            Func<string, string> noVars = v => v;
            lock (c.Lock)
            {
                switch (st)
                {
                    case CreateTableStatement ct:
                    {
                        var def = new TableDef();
                        Translator.For(ct, noVars).CreateTable(ct, def);
                        c.Tables[def.Name] = def;
                        break;
                    }
                    case CreateIndexStatement ci:
                        if (ci.Unique)
                            c.UniqueIndexes.Add(IndexName(ci.OnName.BaseIdentifier.Value, ci.Name.Value));
                        break;
                    case ViewStatementBody vs:
                        c.Views[vs.SchemaObjectName.BaseIdentifier.Value] = Translator.For(vs.SelectStatement, noVars).Info.Tables.ToList();
                        break;
                    case ProcedureStatementBody ps:
                    {
                        string name = ps.ProcedureReference.Name.BaseIdentifier.Value;
                        c.Routines[name] = new RoutineDef { Name = name, Definition = ps, Text = Text(ps) };
                        break;
                    }
                    case FunctionStatementBody fs:
                    {
                        string name = fs.Name.BaseIdentifier.Value;
                        c.Routines[name] = new RoutineDef { Name = name, Definition = fs, Text = Text(fs), IsFunction = true };
                        break;
                    }
                    case AlterTableAddTableElementStatement add:
                    {
                        var t = c.Tables.GetValueOrDefault(add.SchemaObjectName.BaseIdentifier.Value);
                        if (t == null) break;
                        var tr = Translator.For(add, noVars);
                        foreach (var cd in add.Definition.ColumnDefinitions)
                        {
                            tr.ColumnDefinition(cd, out var col);
                            t.Columns.Add(col);
                        }
                        break;
                    }
                    case AlterTableAlterColumnStatement alt:
                    {
                        var col = c.Tables.GetValueOrDefault(alt.SchemaObjectName.BaseIdentifier.Value)?.Find(alt.ColumnIdentifier.Value);
                        if (col != null && alt.DataType != null)
                            col.Type = SqlType.FromReference(alt.DataType);
                        break;
                    }
                    case AlterTableDropTableElementStatement drop:
                    {
                        var t = c.Tables.GetValueOrDefault(drop.SchemaObjectName.BaseIdentifier.Value);
                        if (t == null) break;
                        foreach (var el in drop.AlterTableDropTableElements)
                            if (el.TableElementType == TableElementType.Column)
                                t.Columns.RemoveAll(x => x.Name.Equals(el.Name.Value, StringComparison.OrdinalIgnoreCase));
                        break;
                    }
                }
            }
        }

        // ---- a trigger becomes one PostgreSQL statement trigger per event; its body runs as
        // PL/pgSQL on the temporary tables inserted and deleted, filled from the statement's rows ----

        static string TriggerSql(string name, string table, TriggerActionType action, StatementList body)
        {
            string evt = action == TriggerActionType.Insert ? "INSERT" : action == TriggerActionType.Update ? "UPDATE" : "DELETE";
            string fn = Q(name + "__" + evt.ToLowerInvariant());
            string none = Q(table) + " WHERE false";
            var w = new PlpgsqlWriter();
            w.Raw("DROP TABLE IF EXISTS pg_temp.inserted;\nDROP TABLE IF EXISTS pg_temp.deleted;\n"
                + "CREATE TEMP TABLE inserted ON COMMIT DROP AS SELECT * FROM " + (evt == "DELETE" ? none : "standin_new") + ";\n"
                + "CREATE TEMP TABLE deleted ON COMMIT DROP AS SELECT * FROM " + (evt == "INSERT" ? none : "standin_old") + ";\n");
            w.Statements(body.Statements);
            string refs = evt == "INSERT" ? "NEW TABLE AS standin_new" : evt == "DELETE" ? "OLD TABLE AS standin_old" : "NEW TABLE AS standin_new OLD TABLE AS standin_old";
            return "CREATE OR REPLACE FUNCTION " + fn + "() RETURNS trigger LANGUAGE plpgsql AS $standin$\n" + w.Result() + "\n$standin$;\n"
                + "DROP TRIGGER IF EXISTS " + fn + " ON " + Q(table) + ";\n"
                + "CREATE TRIGGER " + fn + " AFTER " + evt + " ON " + Q(table) + " REFERENCING " + refs + " FOR EACH STATEMENT EXECUTE FUNCTION " + fn + "()";
        }

        // ---- user functions become PostgreSQL functions so that queries can call them ----

        static string ParamPgType(SqlType t)
        {
            switch (t.Name)
            {
                case "int": case "smallint": case "tinyint": case "bit": return "integer";
                case "bigint": return "bigint";
                case "float": return "double precision";
                case "real": return "real";
                case "decimal": case "numeric": case "money": case "smallmoney": return "numeric";
                case "datetime": case "smalldatetime": case "datetime2": return "timestamp";
                case "date": return "date";
                case "uniqueidentifier": return "uuid";
                default: return t.IsBinary ? "bytea" : "text";
            }
        }

        static string FunctionSql(Session s, FunctionStatementBody fs)
        {
            string name = Q(fs.Name.BaseIdentifier.Value);
            var pars = fs.Parameters.Select(p => Q(p.VariableName.Value) + " " + ParamPgType(SqlType.FromReference(p.DataType))).ToList();
            string head = "CREATE OR REPLACE FUNCTION " + name + "(" + string.Join(", ", pars) + ")";
            if (fs.ReturnType is SelectFunctionReturnType sr)
            {
                // Inline table-valued function: a SQL function returning the query's columns.
                var positions = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < fs.Parameters.Count; i++)
                    positions[fs.Parameters[i].VariableName.Value] = i + 1;
                var types = fs.Parameters.Select(p => ParamPgType(SqlType.FromReference(p.DataType))).ToList();
                string body = Translator.For(sr.SelectStatement, v => positions.TryGetValue(v, out int n) ? "$" + n : throw new SqlError(137, 15, $"Must declare the scalar variable \"{v}\".")).Render(sr.SelectStatement);
                string probe = Translator.For(sr.SelectStatement, v => positions.TryGetValue(v, out int n) ? "NULL::" + types[n - 1] : "NULL").Render(sr.SelectStatement);
                var shape = s.PgExec("SELECT * FROM (" + probe + ") q LIMIT 0", null);
                var cols = shape.Names.Select((n, i) => "\"" + n.Replace("\"", "\"\"") + "\" " + shape.PgTypes[i]);
                return head + " RETURNS TABLE (" + string.Join(", ", cols) + ") LANGUAGE sql STABLE AS $standin$ " + body + " $standin$";
            }
            if (fs.ReturnType is ScalarFunctionReturnType scalar)
            {
                var ret = SqlType.FromReference(scalar.DataType);
                var plpgsql = new PlpgsqlWriter();
                plpgsql.Statements(fs.StatementList.Statements);
                return head + " RETURNS " + (ret.Name == "bit" ? "smallint" : ParamPgType(ret)) + " LANGUAGE plpgsql AS $standin$\n"
                    + plpgsql.Result() + "\n$standin$";
            }
            throw new SqlError(50000, 16, "Multi-statement table-valued functions are not supported by the stand-in.");
        }
    }

    // Writes the body of a T-SQL scalar function or trigger as PL/pgSQL (variables become "@name").
    class PlpgsqlWriter
    {
        readonly StringBuilder declare = new StringBuilder();
        readonly StringBuilder body = new StringBuilder();
        int loops;

        public string Result() => "DECLARE\n" + declare + "BEGIN\n" + body + "RETURN NULL;\nEND;";

        public void Raw(string sql) => body.Append(sql);

        static string Var(string name)
        {
            if (name.StartsWith("@@"))
                return name.Equals("@@rowcount", StringComparison.OrdinalIgnoreCase) ? "0" : "NULL";
            return Translator.Quote(name);
        }

        static string Expr(TSqlFragment f) => Translator.For(f, Var).Render(f);

        public void Statements(IEnumerable<TSqlStatement> list)
        {
            foreach (var st in list)
                Statement(st);
        }

        void Statement(TSqlStatement st)
        {
            switch (st)
            {
                case BeginEndBlockStatement b:
                    Statements(b.StatementList.Statements);
                    break;
                case DeclareVariableStatement d:
                    foreach (var el in d.Declarations)
                    {
                        declare.Append("  ").Append(Var(el.VariableName.Value)).Append(' ').Append(SqlType.FromReference(el.DataType).PgType()).Append(";\n");
                        if (el.Value != null)
                            body.Append(Var(el.VariableName.Value)).Append(" := (").Append(Expr(el.Value)).Append(");\n");
                    }
                    break;
                case SetVariableStatement sv:
                    body.Append(Var(sv.Variable.Name)).Append(" := ");
                    if (sv.AssignmentKind == AssignmentKind.AddEquals)
                        body.Append(Var(sv.Variable.Name)).Append(" + ");
                    body.Append('(').Append(Expr(sv.Expression)).Append(");\n");
                    break;
                case SelectStatement sel when sel.QueryExpression is QuerySpecification spec && spec.SelectElements.All(e => e is SelectSetVariable):
                {
                    var tr = Translator.For(sel, Var);
                    var vars = spec.SelectElements.Cast<SelectSetVariable>().ToList();
                    var exprs = vars.Select((v, i) => tr.Render(v.Expression) + " AS c" + i);
                    int first = spec.SelectElements[0].FirstTokenIndex;
                    int last = spec.SelectElements[spec.SelectElements.Count - 1].LastTokenIndex;
                    string tail = tr.Render(last + 1, sel.LastTokenIndex);
                    if (spec.TopRowFilter != null)
                        tail += " LIMIT " + tr.Render(spec.TopRowFilter.Expression);
                    string rec = "__r" + (++loops);
                    declare.Append("  ").Append(rec).Append(" record;\n");
                    body.Append("FOR ").Append(rec).Append(" IN SELECT ").Append(string.Join(", ", exprs)).Append(' ').Append(tail).Append(" LOOP\n");
                    for (int i = 0; i < vars.Count; i++)
                        body.Append("  ").Append(Var(vars[i].Variable.Name)).Append(" := ").Append(rec).Append(".c").Append(i).Append(";\n");
                    body.Append("END LOOP;\n");
                    break;
                }
                case IfStatement i:
                    body.Append("IF (").Append(Expr(i.Predicate)).Append(") THEN\n");
                    Statement(i.ThenStatement);
                    if (i.ElseStatement != null)
                    {
                        body.Append("ELSE\n");
                        Statement(i.ElseStatement);
                    }
                    body.Append("END IF;\n");
                    break;
                case WhileStatement w:
                    body.Append("WHILE (").Append(Expr(w.Predicate)).Append(") LOOP\n");
                    Statement(w.Statement);
                    body.Append("END LOOP;\n");
                    break;
                case BreakStatement:
                    body.Append("EXIT;\n");
                    break;
                case ContinueStatement:
                    body.Append("CONTINUE;\n");
                    break;
                case ReturnStatement r:
                    body.Append("RETURN ").Append(r.Expression != null ? "(" + Expr(r.Expression) + ")" : "NULL").Append(";\n");
                    break;
                case PredicateSetStatement:
                    break;
                case InsertStatement ins:
                    body.Append(Translator.For(ins, Var).Insert(ins.InsertSpecification, null)).Append(";\n");
                    break;
                case UpdateStatement up:
                    body.Append(Translator.For(up, Var).Update(up.UpdateSpecification)).Append(";\n");
                    break;
                case DeleteStatement del:
                    body.Append(Translator.For(del, Var).Delete(del.DeleteSpecification)).Append(";\n");
                    break;
                default:
                    throw new SqlError(50000, 16, $"The stand-in cannot use {st.GetType().Name} inside a scalar function or trigger.");
            }
        }
    }
}
