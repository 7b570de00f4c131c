// Stand-in for Microsoft SQL Server: SQL Server types and the small catalog of declared objects.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    // A SQL Server data type as declared (name in lower case, length -1 for max).
    class SqlType
    {
        public readonly string Name;
        public readonly int Length;
        public readonly byte Precision, Scale;

        public SqlType(string name, int length, byte precision, byte scale)
        {
            Name = name;
            Length = length;
            Precision = precision;
            Scale = scale;
        }

        public static SqlType Of(string name) => new SqlType(name, 0, 0, 0);

        public bool IsString => Name is "nvarchar" or "varchar" or "nchar" or "char" or "text" or "ntext" or "sysname" or "xml";
        public bool IsBinary => Name is "varbinary" or "binary" or "image" or "timestamp" or "rowversion";

        public static SqlType FromReference(DataTypeReference dt)
        {
            if (dt is SqlDataTypeReference sdt)
            {
                string name = sdt.SqlDataTypeOption.ToString().ToLowerInvariant();
                int len = 0;
                byte p = 0, s = 0;
                var ps = sdt.Parameters;
                if (name is "decimal" or "numeric")
                {
                    p = ps.Count > 0 ? byte.Parse(ps[0].Value) : (byte)18;
                    s = ps.Count > 1 ? byte.Parse(ps[1].Value) : (byte)0;
                }
                else if (name == "float")
                {
                    if (ps.Count > 0 && int.Parse(ps[0].Value) <= 24) name = "real";
                }
                else if (ps.Count > 0)
                {
                    len = ps[0] is MaxLiteral ? -1 : int.Parse(ps[0].Value);
                }
                else if (name is "varchar" or "nvarchar" or "char" or "nchar" or "varbinary" or "binary")
                {
                    len = 1;
                }
                return new SqlType(name, len, p, s);
            }
            string n = dt.Name.BaseIdentifier.Value.ToLowerInvariant();
            if (n == "sysname") return new SqlType("nvarchar", 128, 0, 0);
            return new SqlType(n, 0, 0, 0);
        }

        // The PostgreSQL type used to store values of this type.
        public string PgType()
        {
            switch (Name)
            {
                case "int": return "integer";
                case "bigint": return "bigint";
                case "smallint": case "tinyint": case "bit": return "smallint";
                case "float": return "double precision";
                case "real": return "real";
                case "decimal": case "numeric": return $"numeric({(Precision == 0 ? 18 : Precision)},{Scale})";
                case "money": return "numeric(19,4)";
                case "smallmoney": return "numeric(10,4)";
                case "datetime": case "smalldatetime": case "datetime2": case "datetimeoffset": return "timestamp(3)";
                case "date": return "date";
                case "time": return "time";
                case "uniqueidentifier": return "uuid";
                case "varbinary": case "binary": case "image": case "timestamp": case "rowversion": return "bytea";
                case "nvarchar": case "varchar":
                    return Length > 0 ? $"varchar({Length})" : "text";
                case "nchar": case "char":
                    return Length > 0 ? $"char({Length})" : "text";
                default: return "text";
            }
        }

        public NpgsqlDbType PgParamType()
        {
            switch (Name)
            {
                case "int": return NpgsqlDbType.Integer;
                case "bigint": return NpgsqlDbType.Bigint;
                case "smallint": case "tinyint": case "bit": return NpgsqlDbType.Smallint;
                case "float": return NpgsqlDbType.Double;
                case "real": return NpgsqlDbType.Real;
                case "decimal": case "numeric": case "money": case "smallmoney": return NpgsqlDbType.Numeric;
                case "datetime": case "smalldatetime": case "datetime2": case "datetimeoffset": return NpgsqlDbType.Timestamp;
                case "date": return NpgsqlDbType.Date;
                case "time": return NpgsqlDbType.Time;
                case "uniqueidentifier": return NpgsqlDbType.Uuid;
                default:
                    if (IsBinary) return NpgsqlDbType.Bytea;
                    return NpgsqlDbType.Text;
            }
        }

        // Converts a value for sending to PostgreSQL as this type.
        public object ToPg(object v)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            switch (Name)
            {
                case "bit": return (short)(Truthy(v) ? 1 : 0);
                case "tinyint": case "smallint": return Convert.ToInt16(v, CultureInfo.InvariantCulture);
                case "date": return Convert.ToDateTime(v, CultureInfo.InvariantCulture).Date;
                case "time": return v is TimeSpan ? v : Convert.ToDateTime(v).TimeOfDay;
                default: return Coerce(v);
            }
        }

        static bool Truthy(object v)
        {
            if (v is bool b) return b;
            if (v is string s) return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
            return Convert.ToDecimal(v, CultureInfo.InvariantCulture) != 0;
        }

        // Converts a value to the .NET type that goes with this SQL Server type.
        public object Coerce(object v)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            var ci = CultureInfo.InvariantCulture;
            try
            {
                switch (Name)
                {
                    case "int": return Convert.ToInt32(v is bool b1 ? (b1 ? 1 : 0) : v, ci);
                    case "bigint": return Convert.ToInt64(v, ci);
                    case "smallint": return Convert.ToInt16(v, ci);
                    case "tinyint": return Convert.ToByte(v, ci);
                    case "bit": return Truthy(v);
                    case "float": return Convert.ToDouble(v, ci);
                    case "real": return Convert.ToSingle(v, ci);
                    case "decimal": case "numeric": case "money": case "smallmoney":
                    {
                        decimal d = Convert.ToDecimal(v, ci);
                        return Name == "decimal" || Name == "numeric" ? Math.Round(d, Scale, MidpointRounding.AwayFromZero) : d;
                    }
                    case "datetime": case "smalldatetime": case "date": case "datetime2": case "datetimeoffset":
                        if (v is DateOnly dO) return dO.ToDateTime(TimeOnly.MinValue);
                        if (v is DateTimeOffset dto) return dto.DateTime;
                        return Convert.ToDateTime(v, ci);
                    case "uniqueidentifier":
                        return v is Guid ? v : Guid.Parse(v.ToString());
                    default:
                        if (IsBinary) return v is byte[] ? v : System.Text.Encoding.Unicode.GetBytes(v.ToString());
                        if (IsString)
                        {
                            string s = TdsWriter.ValueText(v);
                            if (Length > 0 && s.Length > Length) s = s.Substring(0, Length);
                            return s;
                        }
                        return v;
                }
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                throw new SqlError(245, 16, $"Conversion failed when converting the value '{v}' to data type {Name}.");
            }
        }

        public override string ToString() => Name;
    }

    class ColumnDef
    {
        public string Name;
        public SqlType Type;
        public bool Identity;
    }

    class TableDef
    {
        public string Name;
        public List<ColumnDef> Columns = new List<ColumnDef>();
        public ColumnDef Identity => Columns.FirstOrDefault(c => c.Identity);
        public ColumnDef Find(string name) => Columns.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    class RoutineDef
    {
        public string Name;
        public string Text;                  // the CREATE statement as written
        public TSqlFragment Definition;      // ProcedureStatementBody or FunctionStatementBody
        public bool IsFunction;
    }

    // What the stand-in remembers about one database: declared column types, identity columns,
    // views' tables, procedures and functions. Kept in memory and in table standin.ddl.
    class Catalog
    {
        public readonly Dictionary<string, TableDef> Tables = new Dictionary<string, TableDef>(StringComparer.OrdinalIgnoreCase);
        public readonly Dictionary<string, List<string>> Views = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        public readonly Dictionary<string, RoutineDef> Routines = new Dictionary<string, RoutineDef>(StringComparer.OrdinalIgnoreCase);
        public readonly HashSet<string> UniqueIndexes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        public readonly object Lock = new object();

        public TableDef Table(string name)
        {
            lock (Lock)
                return name != null && Tables.TryGetValue(name, out var t) ? t : null;
        }

        public RoutineDef Routine(string name)
        {
            lock (Lock)
                return name != null && Routines.TryGetValue(name, out var r) ? r : null;
        }

        // All original spellings of column names, for giving result columns their declared names.
        public IEnumerable<string> AllColumnNames()
        {
            lock (Lock)
                return Tables.Values.SelectMany(t => t.Columns.Select(c => c.Name)).ToList();
        }

        // Tables behind a name (a table, or the tables a view reads).
        public IEnumerable<TableDef> TablesBehind(string name)
        {
            lock (Lock)
            {
                var result = new List<TableDef>();
                if (Tables.TryGetValue(name, out var t))
                    result.Add(t);
                else if (Views.TryGetValue(name, out var vt))
                    foreach (var n in vt)
                        if (Tables.TryGetValue(n, out var t2))
                            result.Add(t2);
                return result;
            }
        }

        // Declared type of a result column named `column` coming from one of `tables` (or any table).
        public SqlType DeclaredType(string column, IEnumerable<string> tables)
        {
            lock (Lock)
            {
                foreach (var tn in tables)
                    foreach (var t in TablesBehind(tn))
                    {
                        var c = t.Find(column);
                        if (c != null)
                            return c.Type;
                    }
                SqlType found = null;
                foreach (var t in Tables.Values)
                {
                    var c = t.Find(column);
                    if (c == null) continue;
                    if (found != null && found.Name != c.Type.Name) return null;
                    found = c.Type;
                }
                return found;
            }
        }
    }
}
