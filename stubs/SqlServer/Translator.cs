// Stand-in for Microsoft SQL Server: translates T-SQL statements (ScriptDom AST + tokens) to PostgreSQL SQL.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    // The result of translating one statement or expression.
    class Translation
    {
        public string Sql;
        public List<string> ColumnNames;                       // SQL Server result column names, null = take PostgreSQL's
        public HashSet<string> Tables = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, string> Spellings = new Dictionary<string, string>();   // lower-case -> as written
    }

    // Renders T-SQL fragments as PostgreSQL text. Works on the token stream of the fragment:
    // tokens are copied with small rewrites (identifiers lower-cased and quoted, N'..' -> '..',
    // variables through a callback), and AST nodes that need more register replacements for their
    // token ranges (TOP -> LIMIT, CONVERT, DATEADD's datepart, table hints, ...).
    class Translator : TSqlFragmentVisitor
    {
        class Replacement
        {
            public int Start, End;
            public Func<string> Text;
            public bool Active;
        }

        readonly IList<TSqlParserToken> tokens;
        readonly Func<string, string> variable;
        readonly Dictionary<int, List<Replacement>> starts = new Dictionary<int, List<Replacement>>();
        readonly HashSet<int> identifierTokens = new HashSet<int>();
        readonly HashSet<int> functionNameTokens = new HashSet<int>();
        readonly Translation info = new Translation();

        public Translator(TSqlFragment fragment, Func<string, string> variable)
        {
            tokens = fragment.ScriptTokenStream;
            this.variable = variable;
        }

        // Translates a fragment (statement, expression, predicate, query).
        public static Translation Translate(TSqlFragment fragment, Func<string, string> variable)
        {
            var t = new Translator(fragment, variable);
            fragment.Accept(t);
            t.info.Sql = t.Render(fragment);
            return t.info;
        }

        // Prepares a translator for rendering several parts of one statement.
        public static Translator For(TSqlFragment fragment, Func<string, string> variable)
        {
            var t = new Translator(fragment, variable);
            fragment.Accept(t);
            return t;
        }

        public Translation Info => info;

        public string Render(TSqlFragment f)
        {
            if (f == null)
                return "";
            int first = f.FirstTokenIndex;
            // ScriptDom leaves the EXISTS keyword outside an ExistsPredicate's token range.
            if (f is ExistsPredicate)
            {
                int prev = PrevToken(first);
                if (prev >= 0 && tokens[prev].TokenType == TSqlTokenType.Exists)
                    first = prev;
            }
            return Render(first, f.LastTokenIndex).Trim();
        }

        // Leaves tokens out of the rendering (for example SELECT's INTO clause).
        public void Remove(int first, int last) => Replace(first, last, () => " ");

        public int TokenBefore(int i) => PrevToken(i);

        public string Render(int first, int last)
        {
            var sb = new StringBuilder();
            for (int i = first; i <= last && i < tokens.Count; )
            {
                var r = Pick(i, last);
                if (r != null)
                {
                    r.Active = true;
                    try { sb.Append(r.Text()); }
                    finally { r.Active = false; }
                    i = r.End + 1;
                    continue;
                }
                var tok = tokens[i];
                // dbo.name -> name
                if ((tok.TokenType == TSqlTokenType.Identifier || tok.TokenType == TSqlTokenType.QuotedIdentifier)
                    && Unquote(tok.Text).Equals("dbo", StringComparison.OrdinalIgnoreCase)
                    && i + 1 < tokens.Count && tokens[i + 1].TokenType == TSqlTokenType.Dot)
                {
                    i += 2;
                    continue;
                }
                sb.Append(TokenText(i));
                i++;
            }
            return sb.ToString();
        }

        Replacement Pick(int i, int last)
        {
            if (!starts.TryGetValue(i, out var list))
                return null;
            Replacement best = null;
            foreach (var r in list)
                if (!r.Active && r.End <= last && (best == null || r.End > best.End))
                    best = r;
            return best;
        }

        void Replace(int start, int end, Func<string> text)
        {
            if (start < 0 || end < start)
                return;
            if (!starts.TryGetValue(start, out var list))
                starts[start] = list = new List<Replacement>();
            list.Add(new Replacement { Start = start, End = end, Text = text });
        }

        void Replace(TSqlFragment f, Func<string> text) => Replace(f.FirstTokenIndex, f.LastTokenIndex, text);

        public static string Unquote(string s)
        {
            if (s.Length >= 2 && ((s[0] == '[' && s[^1] == ']') || (s[0] == '"' && s[^1] == '"')))
                return s.Substring(1, s.Length - 2);
            return s;
        }

        public static string Quote(string name) => "\"" + name.ToLowerInvariant().Replace("\"", "\"\"") + "\"";

        bool NextIsParen(int i)
        {
            for (int j = i + 1; j < tokens.Count; j++)
            {
                var tt = tokens[j].TokenType;
                if (tt == TSqlTokenType.WhiteSpace || tt == TSqlTokenType.SingleLineComment || tt == TSqlTokenType.MultilineComment)
                    continue;
                return tt == TSqlTokenType.LeftParenthesis;
            }
            return false;
        }

        string TokenText(int i)
        {
            var tok = tokens[i];
            switch (tok.TokenType)
            {
                case TSqlTokenType.Semicolon:
                    return " ";
                case TSqlTokenType.Identifier:
                case TSqlTokenType.QuotedIdentifier:
                {
                    string name = Unquote(tok.Text);
                    if (!identifierTokens.Contains(i))
                        return tok.Text;
                    if (functionNameTokens.Contains(i))
                        return name.ToLowerInvariant();
                    return Quote(name);
                }
                case TSqlTokenType.Variable:
                    return variable(tok.Text.ToLowerInvariant());
                case TSqlTokenType.UnicodeStringLiteral:
                    return tok.Text.Substring(1);
                case TSqlTokenType.HexLiteral:
                {
                    string hex = tok.Text.Substring(2);
                    if (hex.Length % 2 == 1) hex = "0" + hex;
                    return "'\\x" + hex + "'::bytea";
                }
                case TSqlTokenType.SingleLineComment:
                    return tok.Text.EndsWith("\n") ? tok.Text : tok.Text + "\n";
                default:
                    return tok.Text;
            }
        }

        // ---- visitor: register identifiers and replacements ----

        public override void Visit(Identifier node)
        {
            for (int i = node.FirstTokenIndex; i <= node.LastTokenIndex; i++)
                identifierTokens.Add(i);
            string v = node.Value;
            if (v != null && !info.Spellings.ContainsKey(v.ToLowerInvariant()))
                info.Spellings[v.ToLowerInvariant()] = v;
        }

        public override void Visit(NamedTableReference node)
        {
            info.Tables.Add(node.SchemaObject.BaseIdentifier.Value);
            if (node.TableHints.Count > 0)
            {
                int first = node.TableHints[0].FirstTokenIndex;
                int last = node.TableHints[node.TableHints.Count - 1].LastTokenIndex;
                int open = PrevToken(first);
                if (open >= 0 && tokens[open].TokenType == TSqlTokenType.LeftParenthesis)
                {
                    first = open;
                    int with = PrevToken(open);
                    if (with >= 0 && tokens[with].TokenType == TSqlTokenType.With)
                        first = with;
                }
                int close = NextToken(last);
                if (close >= 0 && tokens[close].TokenType == TSqlTokenType.RightParenthesis)
                    last = close;
                Replace(first, last, () => " ");
            }
        }

        int PrevToken(int i)
        {
            for (int j = i - 1; j >= 0; j--)
                if (tokens[j].TokenType != TSqlTokenType.WhiteSpace)
                    return j;
            return -1;
        }

        int NextToken(int i)
        {
            for (int j = i + 1; j < tokens.Count; j++)
                if (tokens[j].TokenType != TSqlTokenType.WhiteSpace)
                    return j;
            return -1;
        }

        public override void Visit(VariableTableReference node)
        {
            Replace(node.Variable, () => Quote(node.Variable.Name));
        }

        // SQL Server's default collations compare case-insensitively, so LIKE becomes ILIKE.
        public override void Visit(LikePredicate node)
        {
            for (int i = node.FirstExpression.LastTokenIndex + 1; i < node.SecondExpression.FirstTokenIndex; i++)
                if (tokens[i].TokenType == TSqlTokenType.Like)
                    Replace(i, i, () => "ILIKE");
        }

        // A common table expression that names itself is recursive: PostgreSQL wants WITH RECURSIVE.
        public override void Visit(WithCtesAndXmlNamespaces node)
        {
            bool recursive = node.CommonTableExpressions.Any(cte => Enumerable.Range(cte.QueryExpression.FirstTokenIndex, cte.QueryExpression.LastTokenIndex - cte.QueryExpression.FirstTokenIndex + 1)
                .Any(i => Unquote(tokens[i].Text).Equals(cte.ExpressionName.Value, StringComparison.OrdinalIgnoreCase)));
            if (recursive && tokens[node.FirstTokenIndex].TokenType == TSqlTokenType.With)
                Replace(node.FirstTokenIndex, node.FirstTokenIndex, () => "WITH RECURSIVE");
        }

        public override void Visit(GlobalVariableExpression node)
        {
            Replace(node, () => variable(node.Name.ToLowerInvariant()));
        }

        public override void Visit(QuerySpecification node)
        {
            var top = node.TopRowFilter;
            if (top == null)
                return;
            Replace(top, () => " ");
            if (top.Percent)
                return; // TOP n PERCENT: all rows (TOP 100 PERCENT is the usual use)
            Replace(node, () => Render(node.FirstTokenIndex, node.LastTokenIndex) + " LIMIT " + Render(top.Expression));
        }

        public override void Visit(SelectScalarExpression node)
        {
            var alias = node.ColumnName;
            if (alias == null)
                return;
            string name = alias.Identifier != null ? alias.Identifier.Value : alias.ValueExpression is StringLiteral sl ? sl.Value : null;
            if (name == null)
                return;
            if (!info.Spellings.ContainsKey(name.ToLowerInvariant()))
                info.Spellings[name.ToLowerInvariant()] = name;
            if (alias.FirstTokenIndex < node.Expression.FirstTokenIndex)
                Replace(node, () => Render(node.Expression) + " AS " + Quote(name));   // alias = expr
            else if (alias.ValueExpression != null)
                Replace(alias, () => Quote(name));                                    // expr 'alias'
        }

        static readonly HashSet<string> DateParts = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "year", "yy", "yyyy", "quarter", "qq", "q", "month", "mm", "m", "dayofyear", "dy", "y", "day", "dd", "d",
            "week", "wk", "ww", "weekday", "dw", "w", "hour", "hh", "minute", "mi", "n", "second", "ss", "s",
            "millisecond", "ms", "microsecond", "mcs", "nanosecond", "ns"
        };

        public override void Visit(FunctionCall node)
        {
            string name = node.FunctionName.Value.ToLowerInvariant();
            functionNameTokens.Add(node.FunctionName.FirstTokenIndex);
            var ps = node.Parameters;
            switch (name)
            {
                case "isnull":
                    Replace(node.FunctionName, () => "coalesce");
                    break;
                case "newid":
                    Replace(node.FunctionName, () => "gen_random_uuid");
                    break;
                case "count_big":
                    Replace(node.FunctionName, () => "count");
                    break;
                case "count":
                    // COUNT is int on SQL Server, bigint on PostgreSQL.
                    if (node.OverClause == null)
                        Replace(node, () => "CAST(" + Render(node.FirstTokenIndex, node.LastTokenIndex) + " AS integer)");
                    break;
                case "sum":
                    Replace(node.FunctionName, () => "standin_sum");
                    break;
                case "avg":
                    Replace(node.FunctionName, () => "standin_avg");
                    break;
                case "char":
                case "nchar":
                    Replace(node.FunctionName, () => "chr");
                    break;
                case "unicode":
                    Replace(node.FunctionName, () => "ascii");
                    break;
                case "scope_identity":
                    Replace(node, () => variable("scope_identity()"));
                    break;
                case "ident_current":
                    Replace(node, () => variable("@@identity"));
                    break;
                case "error_message":
                case "error_number":
                case "error_severity":
                case "error_state":
                case "error_line":
                case "error_procedure":
                case "xact_state":
                    Replace(node, () => variable(name + "()"));
                    break;
                case "dateadd":
                case "datediff":
                case "datepart":
                case "datename":
                {
                    string part = ps.Count == 0 ? null
                        : ps[0] is IdentifierLiteral il ? il.Value
                        : ps[0] is ColumnReferenceExpression cr && cr.MultiPartIdentifier?.Count == 1 ? cr.MultiPartIdentifier[0].Value
                        : null;
                    if (part != null && DateParts.Contains(part))
                        Replace(ps[0], () => "'" + part.ToLowerInvariant() + "'");
                }
                    break;
            }
        }

        public override void Visit(IIfCall node)
        {
            Replace(node, () => "(CASE WHEN " + Render(node.Predicate) + " THEN " + Render(node.ThenExpression)
                + " ELSE " + Render(node.ElseExpression) + " END)");
        }

        public override void Visit(CastCall node)
        {
            Replace(node, () => CastText(Render(node.Parameter), SqlType.FromReference(node.DataType)));
        }

        public override void Visit(TryCastCall node)
        {
            Replace(node, () => CastText(Render(node.Parameter), SqlType.FromReference(node.DataType)));
        }

        public override void Visit(ConvertCall node)
        {
            Replace(node, () => ConvertText(Render(node.Parameter), SqlType.FromReference(node.DataType), node.Style));
        }

        public override void Visit(TryConvertCall node)
        {
            Replace(node, () => ConvertText(Render(node.Parameter), SqlType.FromReference(node.DataType), node.Style));
        }

        string ConvertText(string expr, SqlType type, ScalarExpression style)
        {
            if (style is IntegerLiteral il && int.TryParse(il.Value, out int st) && st != 0)
            {
                string fmt = DateStyle(st);
                if (fmt != null)
                {
                    if (type.IsString)
                        return type.Length > 0 ? $"CAST(to_char({expr}, '{fmt}') AS varchar({type.Length}))" : $"to_char({expr}, '{fmt}')";
                    if (type.Name is "datetime" or "date" or "smalldatetime" or "datetime2")
                        return $"(CASE WHEN pg_typeof({expr})::text IN ('text','character varying','unknown','character') THEN to_timestamp(({expr})::text, '{fmt}')::timestamp ELSE ({expr})::timestamp END)";
                }
            }
            return CastText(expr, type);
        }

        static string DateStyle(int style)
        {
            switch (style)
            {
                case 1: return "MM/DD/YY";
                case 101: return "MM/DD/YYYY";
                case 2: return "YY.MM.DD";
                case 102: return "YYYY.MM.DD";
                case 3: return "DD/MM/YY";
                case 103: return "DD/MM/YYYY";
                case 4: return "DD.MM.YY";
                case 104: return "DD.MM.YYYY";
                case 5: return "DD-MM-YY";
                case 105: return "DD-MM-YYYY";
                case 8: case 108: case 24: return "HH24:MI:SS";
                case 10: return "MM-DD-YY";
                case 110: return "MM-DD-YYYY";
                case 11: return "YY/MM/DD";
                case 111: return "YYYY/MM/DD";
                case 12: return "YYMMDD";
                case 112: return "YYYYMMDD";
                case 20: case 120: return "YYYY-MM-DD HH24:MI:SS";
                case 21: case 121: case 25: return "YYYY-MM-DD HH24:MI:SS.MS";
                case 23: return "YYYY-MM-DD";
                case 126: case 127: return "YYYY-MM-DD\"T\"HH24:MI:SS.MS";
                default: return null;
            }
        }

        public static string CastText(string expr, SqlType type)
        {
            switch (type.Name)
            {
                case "int":
                case "bigint":
                case "smallint":
                case "tinyint":
                    return $"CAST(standin_trunc({expr}) AS {type.PgType()})";
                case "bit":
                    return $"standin_bit({expr})";
                case "nvarchar":
                case "varchar":
                case "nchar":
                case "char":
                    if (type.Length > 0)
                        return $"CAST(standin_text({expr}) AS varchar({type.Length}))";
                    return type.Length < 0 ? $"standin_text({expr})" : $"CAST(standin_text({expr}) AS varchar(30))";
                default:
                    return $"CAST({expr} AS {type.PgType()})";
            }
        }

        // ---- names of the result columns as SQL Server gives them ----

        public static List<string> ResultNames(QueryExpression q)
        {
            while (q is BinaryQueryExpression b)
                q = b.FirstQueryExpression;
            while (q is QueryParenthesisExpression p)
                q = p.QueryExpression;
            if (q is not QuerySpecification spec)
                return null;
            var names = new List<string>();
            foreach (var e in spec.SelectElements)
            {
                if (e is SelectScalarExpression s)
                {
                    // A column in parentheses keeps its name: DISTINCT(SKUId) is the column SKUId.
                    if (s.ColumnName != null)
                        names.Add(s.ColumnName.Identifier?.Value ?? (s.ColumnName.ValueExpression as StringLiteral)?.Value ?? "");
                    else if (Unparenthesized(s.Expression) is ColumnReferenceExpression cr && cr.MultiPartIdentifier != null)
                        names.Add(cr.MultiPartIdentifier.Identifiers.Last().Value);
                    else
                        names.Add("");
                }
                else
                    return null;
            }
            return names;
        }

        // The expression inside any parentheses around it.
        static ScalarExpression Unparenthesized(ScalarExpression x)
        {
            while (x is ParenthesisExpression pe)
                x = pe.Expression;
            return x;
        }

        // The type each result column is CAST or CONVERTed to (null when it isn't), which PostgreSQL's
        // types can't tell for bit and tinyint (both come back as smallint).
        public static List<SqlType> ResultCasts(QueryExpression q)
        {
            while (q is BinaryQueryExpression b)
                q = b.FirstQueryExpression;
            while (q is QueryParenthesisExpression p)
                q = p.QueryExpression;
            if (q is not QuerySpecification spec)
                return null;
            var types = new List<SqlType>();
            foreach (var e in spec.SelectElements)
            {
                var x = Unparenthesized((e as SelectScalarExpression)?.Expression);
                types.Add(x is CastCall cc ? SqlType.FromReference(cc.DataType) : x is ConvertCall cv ? SqlType.FromReference(cv.DataType) : null);
            }
            return types;
        }

        // ---- statements whose shape differs in PostgreSQL ----

        // Without a column list SQL Server fills the columns other than the identity column, in order.
        public string Insert(InsertSpecification spec, TableDef table)
        {
            var sb = new StringBuilder("INSERT INTO ");
            sb.Append(Render(spec.Target));
            if (spec.Columns.Count > 0)
                sb.Append(" (").Append(string.Join(", ", spec.Columns.Select(c => Quote(c.MultiPartIdentifier.Identifiers.Last().Value)))).Append(')');
            else if (table?.Identity != null && !(spec.InsertSource is ValuesInsertSource d && d.IsDefaultValues))
                sb.Append(" (").Append(string.Join(", ", table.Columns.Where(c => !c.Identity).Select(c => Quote(c.Name)))).Append(')');
            if (spec.InsertSource is ValuesInsertSource v && v.IsDefaultValues)
                sb.Append(" DEFAULT VALUES");
            else
                sb.Append(' ').Append(Render(spec.InsertSource));
            return sb.ToString();
        }

        // The table reference in FROM that an UPDATE/DELETE target names (by alias or table name).
        static NamedTableReference FindTargetInFrom(FromClause from, string target, out bool byAlias)
        {
            byAlias = false;
            var all = new List<NamedTableReference>();
            foreach (var tr in from.TableReferences)
                CollectNamed(tr, all);
            foreach (var n in all)
                if (n.Alias != null && n.Alias.Value.Equals(target, StringComparison.OrdinalIgnoreCase))
                {
                    byAlias = true;
                    return n;
                }
            foreach (var n in all)
                if (n.SchemaObject.BaseIdentifier.Value.Equals(target, StringComparison.OrdinalIgnoreCase))
                    return n;
            return null;
        }

        static void CollectNamed(TableReference tr, List<NamedTableReference> list)
        {
            if (tr is NamedTableReference n) list.Add(n);
            else if (tr is QualifiedJoin qj) { CollectNamed(qj.FirstTableReference, list); CollectNamed(qj.SecondTableReference, list); }
            else if (tr is UnqualifiedJoin uj) { CollectNamed(uj.FirstTableReference, list); CollectNamed(uj.SecondTableReference, list); }
            else if (tr is JoinParenthesisTableReference jp) CollectNamed(jp.Join, list);
        }

        string SetClauses(IList<SetClause> clauses)
        {
            var parts = new List<string>();
            foreach (var sc in clauses)
            {
                if (sc is not AssignmentSetClause a || a.Column == null)
                    throw new SqlError(50000, 16, "This form of UPDATE ... SET is not supported by the stand-in.");
                string col = Quote(a.Column.MultiPartIdentifier.Identifiers.Last().Value);
                string value = Render(a.NewValue);
                string op = a.AssignmentKind switch
                {
                    AssignmentKind.AddEquals => "+",
                    AssignmentKind.SubtractEquals => "-",
                    AssignmentKind.MultiplyEquals => "*",
                    AssignmentKind.DivideEquals => "/",
                    _ => null
                };
                parts.Add(op == null ? col + " = " + value : col + " = " + col + " " + op + " (" + value + ")");
            }
            return string.Join(", ", parts);
        }

        public string Update(UpdateSpecification spec)
        {
            string where = spec.WhereClause?.SearchCondition != null ? Render(spec.WhereClause.SearchCondition) : null;
            string target = (spec.Target as NamedTableReference)?.SchemaObject.BaseIdentifier.Value;
            if (spec.FromClause == null || target == null)
                return "UPDATE " + Render(spec.Target) + " SET " + SetClauses(spec.SetClauses) + (where != null ? " WHERE " + where : "");
            var inFrom = FindTargetInFrom(spec.FromClause, target, out bool byAlias);
            string from = string.Join(", ", spec.FromClause.TableReferences.Select(Render));
            if (inFrom == null)
                return "UPDATE " + Render(spec.Target) + " SET " + SetClauses(spec.SetClauses) + " FROM " + from + (where != null ? " WHERE " + where : "");
            string real = Quote(inFrom.SchemaObject.BaseIdentifier.Value);
            string exposed = Quote(inFrom.Alias?.Value ?? inFrom.SchemaObject.BaseIdentifier.Value);
            return "UPDATE " + real + " AS \"__upd\" SET " + SetClauses(spec.SetClauses) + " FROM " + from
                + " WHERE \"__upd\".ctid = " + exposed + ".ctid" + (where != null ? " AND (" + where + ")" : "");
        }

        public string Delete(DeleteSpecification spec)
        {
            string where = spec.WhereClause?.SearchCondition != null ? Render(spec.WhereClause.SearchCondition) : null;
            string target = (spec.Target as NamedTableReference)?.SchemaObject.BaseIdentifier.Value;
            if (spec.FromClause == null || target == null)
                return "DELETE FROM " + Render(spec.Target) + (where != null ? " WHERE " + where : "");
            var inFrom = FindTargetInFrom(spec.FromClause, target, out bool byAlias);
            string from = string.Join(", ", spec.FromClause.TableReferences.Select(Render));
            if (inFrom == null)
                return "DELETE FROM " + Render(spec.Target) + " USING " + from + (where != null ? " WHERE " + where : "");
            string real = Quote(inFrom.SchemaObject.BaseIdentifier.Value);
            string exposed = Quote(inFrom.Alias?.Value ?? inFrom.SchemaObject.BaseIdentifier.Value);
            return "DELETE FROM " + real + " AS \"__del\" USING " + from
                + " WHERE \"__del\".ctid = " + exposed + ".ctid" + (where != null ? " AND (" + where + ")" : "");
        }

        // ---- DDL ----

        public string CreateTable(CreateTableStatement s, TableDef def)
        {
            string name = s.SchemaObjectName.BaseIdentifier.Value;
            def.Name = name;
            var parts = new List<string>();
            foreach (var cd in s.Definition.ColumnDefinitions)
            {
                parts.Add(ColumnDefinition(cd, out var col));
                def.Columns.Add(col);
            }
            foreach (var tc in s.Definition.TableConstraints)
            {
                string c = TableConstraint(tc);
                if (c != null)
                    parts.Add(c);
            }
            bool temp = name.StartsWith("#");
            return "CREATE " + (temp ? "TEMP " : "") + "TABLE " + Quote(name) + " (\n    " + string.Join(",\n    ", parts) + "\n)";
        }

        public string ColumnDefinition(ColumnDefinition cd, out ColumnDef col)
        {
            col = new ColumnDef { Name = cd.ColumnIdentifier.Value };
            var sb = new StringBuilder(Quote(col.Name));
            if (cd.DataType == null && cd.ComputedColumnExpression != null)
            {
                col.Type = SqlType.Of("nvarchar");
                sb.Append(" text GENERATED ALWAYS AS ((").Append(Render(cd.ComputedColumnExpression)).Append(")::text) STORED");
                return sb.ToString();
            }
            col.Type = SqlType.FromReference(cd.DataType);
            sb.Append(' ').Append(col.Type.PgType());
            if (cd.IdentityOptions != null)
            {
                col.Identity = true;
                string seed = cd.IdentityOptions.IdentitySeed != null ? Render(cd.IdentityOptions.IdentitySeed) : "1";
                string inc = cd.IdentityOptions.IdentityIncrement != null ? Render(cd.IdentityOptions.IdentityIncrement) : "1";
                sb.Append($" GENERATED BY DEFAULT AS IDENTITY (START WITH {seed} INCREMENT BY {inc})");
            }
            if (cd.DefaultConstraint != null)
                sb.Append(" DEFAULT ").Append(Render(cd.DefaultConstraint.Expression));
            foreach (var c in cd.Constraints)
            {
                string prefix = c.ConstraintIdentifier != null ? " CONSTRAINT " + Quote(c.ConstraintIdentifier.Value) : "";
                switch (c)
                {
                    case NullableConstraintDefinition n:
                        sb.Append(n.Nullable ? " NULL" : " NOT NULL");
                        break;
                    case UniqueConstraintDefinition u:
                        sb.Append(prefix).Append(u.IsPrimaryKey ? " PRIMARY KEY" : " UNIQUE");
                        break;
                    case ForeignKeyConstraintDefinition fk:
                        sb.Append(prefix).Append(" REFERENCES ").Append(Quote(fk.ReferenceTableName.BaseIdentifier.Value));
                        if (fk.ReferencedTableColumns.Count > 0)
                            sb.Append(" (").Append(string.Join(", ", fk.ReferencedTableColumns.Select(x => Quote(x.Value)))).Append(')');
                        sb.Append(FkActions(fk));
                        break;
                    case CheckConstraintDefinition ck:
                        sb.Append(prefix).Append(" CHECK (").Append(Render(ck.CheckCondition)).Append(')');
                        break;
                    case DefaultConstraintDefinition dc:
                        sb.Append(" DEFAULT ").Append(Render(dc.Expression));
                        break;
                }
            }
            return sb.ToString();
        }

        static string FkActions(ForeignKeyConstraintDefinition fk)
        {
            string A(DeleteUpdateAction a) => a switch
            {
                DeleteUpdateAction.Cascade => "CASCADE",
                DeleteUpdateAction.SetNull => "SET NULL",
                DeleteUpdateAction.SetDefault => "SET DEFAULT",
                _ => null
            };
            string s = "";
            if (A(fk.DeleteAction) != null) s += " ON DELETE " + A(fk.DeleteAction);
            if (A(fk.UpdateAction) != null) s += " ON UPDATE " + A(fk.UpdateAction);
            return s;
        }

        public string TableConstraint(ConstraintDefinition tc)
        {
            string prefix = tc.ConstraintIdentifier != null ? "CONSTRAINT " + Quote(tc.ConstraintIdentifier.Value) + " " : "";
            switch (tc)
            {
                case UniqueConstraintDefinition u:
                    return prefix + (u.IsPrimaryKey ? "PRIMARY KEY" : "UNIQUE") + " ("
                        + string.Join(", ", u.Columns.Select(c => Quote(c.Column.MultiPartIdentifier.Identifiers.Last().Value))) + ")";
                case ForeignKeyConstraintDefinition fk:
                    return prefix + "FOREIGN KEY (" + string.Join(", ", fk.Columns.Select(c => Quote(c.Value))) + ") REFERENCES "
                        + Quote(fk.ReferenceTableName.BaseIdentifier.Value)
                        + (fk.ReferencedTableColumns.Count > 0 ? " (" + string.Join(", ", fk.ReferencedTableColumns.Select(c => Quote(c.Value))) + ")" : "")
                        + FkActions(fk);
                case CheckConstraintDefinition ck:
                    return prefix + "CHECK (" + Render(ck.CheckCondition) + ")";
                default:
                    return null;
            }
        }
    }
}
