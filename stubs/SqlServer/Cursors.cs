// Stand-in for Microsoft SQL Server: T-SQL cursors (DECLARE ... CURSOR FOR select, OPEN, FETCH NEXT
// ... INTO, CLOSE, DEALLOCATE, @@FETCH_STATUS). OPEN runs the query on PostgreSQL with the variables'
// values of that moment and keeps its rows; FETCH NEXT hands them out one by one.
using System;
using System.Collections.Generic;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    partial class Session
    {
        class Cursor
        {
            public SelectStatement Query;
            public PgResult Rows;
            public int Position = -1;
        }

        // A connection's cursors, by name (SQL Server's default cursors are global to the connection).
        readonly Dictionary<string, Cursor> cursors = new Dictionary<string, Cursor>(StringComparer.OrdinalIgnoreCase);
        int fetchStatus = -1;

        static bool IsCursorStatement(TSqlStatement st) =>
            st is DeclareCursorStatement || st is OpenCursorStatement || st is FetchCursorStatement
            || st is CloseCursorStatement || st is DeallocateCursorStatement;

        void ExecCursor(TSqlStatement st, Frame f)
        {
            switch (st)
            {
                case DeclareCursorStatement d:
                    cursors[d.Name.Value] = new Cursor { Query = d.CursorDefinition.Select };
                    return;
                case OpenCursorStatement o:
                {
                    var c = FindCursor(o.Cursor);
                    if (c.Rows != null)
                        throw new SqlError(16905, 16, "The cursor is already open.");
                    var tr = Translator.For(c.Query, VarRenderer(f, out var ps));
                    c.Rows = PgExec(tr.Render(c.Query), ps);
                    c.Position = -1;
                    return;
                }
                case FetchCursorStatement fe:
                {
                    var c = FindCursor(fe.Cursor);
                    if (c.Rows == null)
                        throw new SqlError(16917, 16, "Cursor is not open.");
                    if (fe.FetchType != null && fe.FetchType.Orientation != FetchOrientation.Next && fe.FetchType.Orientation != FetchOrientation.None)
                        throw new SqlError(50000, 16, "The stand-in fetches cursors with FETCH NEXT only.");
                    c.Position = Math.Min(c.Position + 1, c.Rows.Rows.Count);
                    if (c.Position >= c.Rows.Rows.Count)
                    {
                        fetchStatus = -1;
                        return;
                    }
                    var row = c.Rows.Rows[c.Position];
                    for (int i = 0; i < fe.IntoVariables.Count; i++)
                    {
                        var v = FindVar(f, fe.IntoVariables[i].Name);
                        v.Value = v.Type.Coerce(row[i] ?? DBNull.Value);
                    }
                    fetchStatus = 0;
                    return;
                }
                case CloseCursorStatement cl:
                    FindCursor(cl.Cursor).Rows = null;
                    return;
                case DeallocateCursorStatement da:
                    FindCursor(da.Cursor);
                    cursors.Remove(da.Cursor.Name.Value);
                    return;
            }
        }

        Cursor FindCursor(CursorId id)
        {
            string name = id.Name.Value;
            if (cursors.TryGetValue(name, out var c))
                return c;
            throw new SqlError(16916, 16, $"A cursor with the name '{name}' does not exist.");
        }
    }
}
