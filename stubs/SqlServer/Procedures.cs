// Stand-in for Microsoft SQL Server: EXEC, stored procedure calls, sp_executesql, RPC and transaction requests.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    class Arg
    {
        public string Name;      // "@p", or null for a positional argument
        public object Value = DBNull.Value;
        public SqlType Type;
        public bool Output;
    }

    partial class Session
    {
        // ---- T-SQL EXEC ----

        void ExecExecute(ExecuteSpecification spec, Frame f)
        {
            if (spec.ExecutableEntity is ExecutableStringList esl)
            {
                string sql = string.Concat(esl.Strings.Select(s => TdsWriter.ValueText(Eval(s, f))));
                var inner = new Frame { InProc = f.InProc, ProcName = f.ProcName };
                try { RunText(sql, inner); }
                finally { DropLocalTables(inner); }
                return;
            }
            if (spec.ExecutableEntity is not ExecutableProcedureReference epr || epr.ProcedureReference?.ProcedureReference == null)
                throw new SqlError(50000, 16, "This form of EXEC is not supported by the stand-in.");
            string name = epr.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value;
            var args = new List<Arg>();
            var outTargets = new Dictionary<Arg, Variable>();
            foreach (var p in epr.Parameters)
            {
                var a = new Arg { Name = p.Variable?.Name, Output = p.IsOutput };
                if (p.ParameterValue is VariableReference vr)
                {
                    var v = FindVar(f, vr.Name);
                    a.Value = v.Value;
                    a.Type = v.Type;
                    if (p.IsOutput)
                        outTargets[a] = v;
                }
                else if (p.ParameterValue is ColumnReferenceExpression cre && cre.ColumnType == ColumnType.Regular
                    && cre.MultiPartIdentifier.Count == 1 && cre.MultiPartIdentifier[0].Value.Equals("default", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                else if (p.ParameterValue != null)
                {
                    a.Value = Eval(p.ParameterValue, f);
                }
                args.Add(a);
            }

            int ret;
            if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                ret = ExecuteSql(args, f.InProc || true);
            else
            {
                var r = Catalog.Routine(name);
                if (r == null || r.IsFunction)
                    throw new SqlError(2812, 16, $"Could not find stored procedure '{name}'.");
                ret = CallProcedure(r, args);
            }
            foreach (var kv in outTargets)
                kv.Value.Value = kv.Value.Type.Coerce(kv.Key.Value);
            if (spec.Variable != null)
                FindVar(f, spec.Variable.Name).Value = ret;
        }

        // Runs a stored procedure; output arguments get their values back in args.
        int CallProcedure(RoutineDef r, List<Arg> args)
        {
            var body = (ProcedureStatementBody)r.Definition;
            var frame = new Frame { InProc = true, ProcName = r.Name };
            var byParam = new Dictionary<string, Arg>(StringComparer.OrdinalIgnoreCase);
            int position = 0;
            foreach (var a in args)
            {
                if (a.Name == null)
                {
                    if (position >= body.Parameters.Count)
                        throw new SqlError(8144, 16, $"Procedure or function {r.Name} has too many arguments specified.");
                    byParam[body.Parameters[position].VariableName.Value] = a;
                }
                else
                    byParam[a.Name] = a;
                position++;
            }
            foreach (var a in byParam.Keys)
                if (!body.Parameters.Any(p => p.VariableName.Value.Equals(a, StringComparison.OrdinalIgnoreCase)))
                    throw new SqlError(8145, 16, $"{a} is not a parameter for procedure {r.Name}.");
            foreach (var p in body.Parameters)
            {
                var v = new Variable { Name = p.VariableName.Value, Type = SqlType.FromReference(p.DataType) };
                if (byParam.TryGetValue(v.Name, out var a))
                    v.Value = v.Type.Coerce(a.Value);
                else if (p.Value != null)
                    v.Value = v.Type.Coerce(Eval(p.Value, frame));
                else
                    throw new SqlError(201, 16, $"Procedure or function '{r.Name}' expects parameter '{v.Name}', which was not supplied.");
                frame.Vars[v.Name] = v;
            }
            bool noCount = NoCount;
            try
            {
                if (body.StatementList != null)
                    ExecList(body.StatementList.Statements, frame);
            }
            finally
            {
                NoCount = noCount;   // SET options made inside a procedure end with it
                DropLocalTables(frame);
            }
            foreach (var p in body.Parameters)
                if (byParam.TryGetValue(p.VariableName.Value, out var a) && a.Output)
                {
                    a.Value = frame.Vars[p.VariableName.Value].Value;
                    a.Type = frame.Vars[p.VariableName.Value].Type;
                }
            return frame.ReturnValue;
        }

        // sp_executesql: args[0] the statement, args[1] the parameter declarations, then the values.
        int ExecuteSql(List<Arg> args, bool inProc)
        {
            if (args.Count == 0)
                throw new SqlError(201, 16, "Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.");
            string sql = args[0].Value is DBNull ? "" : TdsWriter.ValueText(args[0].Value);
            var frame = new Frame { InProc = inProc };
            var declared = new Dictionary<string, SqlType>(StringComparer.OrdinalIgnoreCase);
            int firstValue = 1;
            if (args.Count > 1 && (args[1].Name == null || args[1].Name.Equals("@params", StringComparison.OrdinalIgnoreCase)))
            {
                firstValue = 2;
                if (args[1].Value is string decl && decl.Trim().Length > 0)
                    ParseDeclarations(decl, declared);
            }
            var order = declared.Keys.ToList();
            for (int i = firstValue; i < args.Count; i++)
            {
                var a = args[i];
                string name = a.Name ?? (i - firstValue < order.Count ? order[i - firstValue] : null);
                if (name == null)
                    continue;
                var type = declared.TryGetValue(name, out var t) ? t : a.Type ?? SqlType.Of("nvarchar");
                frame.Vars[name] = new Variable { Name = name, Type = type, Value = type.Coerce(a.Value) };
                a.Name = name;
            }
            foreach (var kv in declared)
                if (!frame.Vars.ContainsKey(kv.Key))
                    frame.Vars[kv.Key] = new Variable { Name = kv.Key, Type = kv.Value };
            bool noCount = NoCount;
            try
            {
                RunText(sql, frame);
            }
            finally
            {
                NoCount = noCount;
                DropLocalTables(frame);
            }
            foreach (var a in args.Skip(firstValue))
                if (a.Output && a.Name != null && frame.Vars.TryGetValue(a.Name, out var v))
                {
                    a.Value = v.Value;
                    a.Type = v.Type;
                }
            return 0;
        }

        static void ParseDeclarations(string decl, Dictionary<string, SqlType> into)
        {
            // "@a int, @b nvarchar(50) output" -> DECLARE @a int, @b nvarchar(50)
            string cleaned = System.Text.RegularExpressions.Regex.Replace(decl, @"\b(output|out|readonly)\b", "",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            var script = Parser.Parse("DECLARE " + cleaned, out var errors);
            if (errors.Count > 0)
                throw new SqlError(102, 15, "Incorrect syntax in the parameter declarations of sp_executesql: " + errors[0].Message);
            var d = (DeclareVariableStatement)script.Batches[0].Statements[0];
            foreach (var el in d.Declarations)
                into[el.VariableName.Value] = SqlType.FromReference(el.DataType);
        }

        // ---- TDS requests ----

        public void RunRpc(RpcRequest req)
        {
            string name = req.ProcName;
            bool executeSql = req.ProcId == 10 || (name != null && ProcBaseName(name).Equals("sp_executesql", StringComparison.OrdinalIgnoreCase));
            var args = req.Params.Select(p => new Arg
            {
                Name = string.IsNullOrEmpty(p.Name) ? null : p.Name,
                Value = p.Value,
                Type = p.Type,
                Output = p.IsOutput
            }).ToList();
            int ret = 0;
            bool failed = false;
            try
            {
                if (executeSql)
                    ret = ExecuteSql(args, true);
                else if (req.ProcId != 0)
                    throw new SqlError(2812, 16, $"The stand-in does not support system procedure id {req.ProcId}.");
                else
                {
                    string baseName = ProcBaseName(name);
                    var r = Catalog.Routine(baseName);
                    if (r == null || r.IsFunction)
                        throw new SqlError(2812, 16, $"Could not find stored procedure '{baseName}'.");
                    ret = CallProcedure(r, args);
                }
            }
            catch (SqlError e)
            {
                Report(e);
                failed = true;
            }
            Out.ReturnStatus(ret);
            if (!failed)
            {
                for (int i = 0; i < args.Count; i++)
                    if (args[i].Output)
                        Out.ReturnValue(i, req.Params[i].Name, args[i].Type ?? req.Params[i].Type, args[i].Value);
            }
            Out.Done(TdsConst.TokDoneProc, (ushort)(TdsConst.DoneMore | (failed ? TdsConst.DoneError : 0)), 0xE0, 0);
        }

        static string ProcBaseName(string name)
        {
            string last = name.Split('.').Last();
            return Translator.Unquote(last.Trim());
        }

        // Transaction manager request (SqlConnection.BeginTransaction / Commit / Rollback).
        public void RunTransactionRequest(TdsReader r)
        {
            ushort type = r.UShort();
            try
            {
                switch (type)
                {
                    case 5: // begin
                        if (!r.AtEnd) r.Byte();
                        BeginTran();
                        break;
                    case 7: // commit
                    {
                        if (!r.AtEnd) r.BVarChar();
                        byte flags = r.AtEnd ? (byte)0 : r.Byte();
                        if (TranCount > 1) TranCount = 1;
                        if (TranCount > 0) CommitTran();
                        if ((flags & 1) != 0) BeginTran();
                        break;
                    }
                    case 8: // rollback
                    {
                        string name = r.AtEnd ? "" : r.BVarChar();
                        byte flags = r.AtEnd ? (byte)0 : r.Byte();
                        if (TranCount > 0) RollbackTran(string.IsNullOrEmpty(name) ? null : name);
                        if ((flags & 1) != 0) BeginTran();
                        break;
                    }
                    case 9: // save
                    {
                        string name = r.BVarChar();
                        if (Tx != null) Tx.Save("u_" + name.ToLowerInvariant());
                        break;
                    }
                    default:
                        throw new SqlError(50000, 16, $"Transaction manager request {type} is not supported by the stand-in.");
                }
            }
            catch (SqlError e)
            {
                Report(e);
            }
            Out.Done(TdsConst.TokDone, 0, 0, 0);
        }
    }
}
