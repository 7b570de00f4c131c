// Stand-in for Microsoft SQL Server: the PostgreSQL databases behind the SQL Server databases.
using System;
using System.Collections.Generic;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Npgsql;

namespace SqlServerStandIn
{
    static class Databases
    {
        public static string PgBase;   // Npgsql connection string without Database
        static readonly Dictionary<string, Catalog> catalogs = new Dictionary<string, Catalog>(StringComparer.OrdinalIgnoreCase);

        public static string PgName(string database) => database.ToLowerInvariant();

        public static NpgsqlConnection Open(string database)
        {
            var cs = new NpgsqlConnectionStringBuilder(PgBase)
            {
                Database = PgName(database),
                Pooling = false,
                Enlist = false,
                ApplicationName = "sqlserver-standin"
            };
            var conn = new NpgsqlConnection(cs.ConnectionString);
            conn.Open();
            return conn;
        }

        public static bool Exists(string database)
        {
            using var conn = Open("postgres");
            using var cmd = new NpgsqlCommand("SELECT 1 FROM pg_database WHERE datname = $1", conn);
            cmd.Parameters.Add(new NpgsqlParameter { Value = PgName(database) });
            return cmd.ExecuteScalar() != null;
        }

        // Drops (if asked) and creates the database, with the stand-in's helper functions.
        public static void Create(string database, bool dropFirst)
        {
            lock (catalogs)
                catalogs.Remove(database);
            using (var conn = Open("postgres"))
            {
                string q = "\"" + PgName(database).Replace("\"", "\"\"") + "\"";
                if (dropFirst)
                    Exec(conn, $"DROP DATABASE IF EXISTS {q} WITH (FORCE)");
                Exec(conn, $"CREATE DATABASE {q} TEMPLATE template0 ENCODING 'UTF8'");
            }
            using (var conn = Open(database))
                Exec(conn, CompatSql);
        }

        static void Exec(NpgsqlConnection conn, string sql)
        {
            using var cmd = new NpgsqlCommand(sql, conn);
            cmd.ExecuteNonQuery();
        }

        // The catalog of a database, read from standin.ddl the first time.
        public static Catalog CatalogOf(string database, NpgsqlConnection conn)
        {
            lock (catalogs)
            {
                if (catalogs.TryGetValue(database, out var c))
                    return c;
                Exec(conn, CompatSql);
                c = new Catalog();
                var bodies = new List<string>();
                using (var cmd = new NpgsqlCommand("SELECT body FROM standin.ddl ORDER BY id", conn))
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                        bodies.Add(r.GetString(0));
                foreach (var body in bodies)
                {
                    var script = Parser.Parse(body, out var errors);
                    if (errors.Count > 0)
                        continue;
                    foreach (var batch in script.Batches)
                        foreach (var st in batch.Statements)
                            Ddl.ApplyToCatalog(c, st);
                }
                catalogs[database] = c;
                return c;
            }
        }

        // Functions and operators that give PostgreSQL the SQL Server built-ins the program uses.
        public const string CompatSql = @"
CREATE SCHEMA IF NOT EXISTS standin;
CREATE TABLE IF NOT EXISTS standin.ddl (id serial PRIMARY KEY, kind text NOT NULL, name text NOT NULL, body text NOT NULL);
CREATE OR REPLACE FUNCTION public.getdate() RETURNS timestamp LANGUAGE sql STABLE AS 'SELECT LOCALTIMESTAMP(3)';
CREATE OR REPLACE FUNCTION public.sysdatetime() RETURNS timestamp LANGUAGE sql STABLE AS 'SELECT LOCALTIMESTAMP';
CREATE OR REPLACE FUNCTION public.getutcdate() RETURNS timestamp LANGUAGE sql STABLE AS $$SELECT (now() AT TIME ZONE 'UTC')::timestamp(3)$$;
CREATE OR REPLACE FUNCTION public.len(text) RETURNS integer LANGUAGE sql IMMUTABLE AS $$SELECT length(rtrim($1, ' '))$$;
CREATE OR REPLACE FUNCTION public.datalength(text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT octet_length($1)';
CREATE OR REPLACE FUNCTION public.datalength(bytea) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT length($1)';
CREATE OR REPLACE FUNCTION public.charindex(text, text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT position($1 in $2)';
CREATE OR REPLACE FUNCTION public.charindex(text, text, integer) RETURNS integer LANGUAGE sql IMMUTABLE AS
  $$SELECT CASE WHEN $3 <= 1 THEN position($1 in $2)
               WHEN position($1 in substr($2, $3)) = 0 THEN 0
               ELSE position($1 in substr($2, $3)) + $3 - 1 END$$;
CREATE OR REPLACE FUNCTION public.space(integer) RETURNS text LANGUAGE sql IMMUTABLE AS $$SELECT repeat(' ', $1)$$;
CREATE OR REPLACE FUNCTION public.replicate(text, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT repeat($1, $2)';
CREATE OR REPLACE FUNCTION public.year(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(year from $1)::int';
CREATE OR REPLACE FUNCTION public.month(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(month from $1)::int';
CREATE OR REPLACE FUNCTION public.day(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(day from $1)::int';
CREATE OR REPLACE FUNCTION public.round(double precision, integer) RETURNS double precision LANGUAGE sql IMMUTABLE AS 'SELECT round($1::numeric, $2)::double precision';
CREATE OR REPLACE FUNCTION public.round(numeric, integer, integer) RETURNS numeric LANGUAGE sql IMMUTABLE AS 'SELECT CASE WHEN $3 = 0 THEN round($1, $2) ELSE trunc($1, $2) END';
CREATE OR REPLACE FUNCTION public.square(double precision) RETURNS double precision LANGUAGE sql IMMUTABLE AS 'SELECT $1 * $1';
CREATE OR REPLACE FUNCTION public.isnumeric(text) RETURNS integer LANGUAGE sql IMMUTABLE AS
  $$SELECT CASE WHEN $1 ~ '^\s*[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?\s*$' THEN 1 ELSE 0 END$$;
CREATE OR REPLACE FUNCTION public.str(double precision, integer DEFAULT 10, integer DEFAULT 0) RETURNS text LANGUAGE sql IMMUTABLE AS
  'SELECT lpad(round($1::numeric, $3)::text, $2)';
CREATE OR REPLACE FUNCTION public.object_id(text) RETURNS integer LANGUAGE sql STABLE AS
  $$SELECT to_regclass(lower(regexp_replace(regexp_replace($1, '^.*\.', ''), '[\[\]]', '', 'g')))::oid::integer$$;
CREATE OR REPLACE FUNCTION public.object_id(text, text) RETURNS integer LANGUAGE sql STABLE AS 'SELECT public.object_id($1)';
CREATE OR REPLACE FUNCTION public.db_name() RETURNS text LANGUAGE sql STABLE AS 'SELECT current_database()::text';
CREATE OR REPLACE FUNCTION public.user_name() RETURNS text LANGUAGE sql STABLE AS $$SELECT 'dbo'::text$$;
CREATE OR REPLACE FUNCTION public.suser_sname() RETURNS text LANGUAGE sql STABLE AS $$SELECT 'sa'::text$$;
CREATE OR REPLACE FUNCTION public.host_name() RETURNS text LANGUAGE sql STABLE AS $$SELECT 'localhost'::text$$;

-- CAST(x AS int): SQL Server truncates.
CREATE OR REPLACE FUNCTION public.standin_trunc(numeric) RETURNS numeric LANGUAGE sql IMMUTABLE AS 'SELECT trunc($1)';
CREATE OR REPLACE FUNCTION public.standin_trunc(double precision) RETURNS double precision LANGUAGE sql IMMUTABLE AS 'SELECT trunc($1)';
CREATE OR REPLACE FUNCTION public.standin_trunc(integer) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT $1';
CREATE OR REPLACE FUNCTION public.standin_trunc(bigint) RETURNS bigint LANGUAGE sql IMMUTABLE AS 'SELECT $1';
CREATE OR REPLACE FUNCTION public.standin_trunc(smallint) RETURNS smallint LANGUAGE sql IMMUTABLE AS 'SELECT $1';
CREATE OR REPLACE FUNCTION public.standin_trunc(text) RETURNS numeric LANGUAGE sql IMMUTABLE AS 'SELECT trunc(trim($1)::numeric)';
CREATE OR REPLACE FUNCTION public.standin_trunc(boolean) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT $1::integer';
CREATE OR REPLACE FUNCTION public.standin_bit(numeric) RETURNS smallint LANGUAGE sql IMMUTABLE AS 'SELECT CASE WHEN $1 IS NULL THEN NULL WHEN $1 <> 0 THEN 1 ELSE 0 END::smallint';
CREATE OR REPLACE FUNCTION public.standin_bit(text) RETURNS smallint LANGUAGE sql IMMUTABLE AS
  $$SELECT CASE WHEN $1 IS NULL THEN NULL WHEN lower(trim($1)) IN ('true', '1') THEN 1 WHEN lower(trim($1)) IN ('false', '0') THEN 0 ELSE trim($1)::numeric::int END::smallint$$;
CREATE OR REPLACE FUNCTION public.standin_bit(boolean) RETURNS smallint LANGUAGE sql IMMUTABLE AS 'SELECT $1::int::smallint';
-- CAST(x AS varchar): numbers as SQL Server writes them.
CREATE OR REPLACE FUNCTION public.standin_text(anyelement) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT $1::text';
CREATE OR REPLACE FUNCTION public.standin_text(text) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT $1';
CREATE OR REPLACE FUNCTION public.standin_text(timestamp) RETURNS text LANGUAGE sql IMMUTABLE AS $$SELECT to_char($1, 'YYYY-MM-DD HH24:MI:SS')$$;
CREATE OR REPLACE FUNCTION public.standin_text(double precision) RETURNS text LANGUAGE sql IMMUTABLE AS
  $$SELECT CASE WHEN $1 = trunc($1) AND abs($1) < 1e15 THEN trunc($1)::bigint::text ELSE $1::text END$$;

CREATE OR REPLACE FUNCTION public.dateadd(text, double precision, timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$
SELECT CASE lower($1)
  WHEN 'year' THEN $3 + make_interval(years => trunc($2)::int) WHEN 'yy' THEN $3 + make_interval(years => trunc($2)::int) WHEN 'yyyy' THEN $3 + make_interval(years => trunc($2)::int)
  WHEN 'quarter' THEN $3 + make_interval(months => 3 * trunc($2)::int) WHEN 'qq' THEN $3 + make_interval(months => 3 * trunc($2)::int) WHEN 'q' THEN $3 + make_interval(months => 3 * trunc($2)::int)
  WHEN 'month' THEN $3 + make_interval(months => trunc($2)::int) WHEN 'mm' THEN $3 + make_interval(months => trunc($2)::int) WHEN 'm' THEN $3 + make_interval(months => trunc($2)::int)
  WHEN 'week' THEN $3 + make_interval(weeks => trunc($2)::int) WHEN 'wk' THEN $3 + make_interval(weeks => trunc($2)::int) WHEN 'ww' THEN $3 + make_interval(weeks => trunc($2)::int)
  WHEN 'hour' THEN $3 + make_interval(hours => trunc($2)::int) WHEN 'hh' THEN $3 + make_interval(hours => trunc($2)::int)
  WHEN 'minute' THEN $3 + make_interval(mins => trunc($2)::int) WHEN 'mi' THEN $3 + make_interval(mins => trunc($2)::int) WHEN 'n' THEN $3 + make_interval(mins => trunc($2)::int)
  WHEN 'second' THEN $3 + make_interval(secs => trunc($2)) WHEN 'ss' THEN $3 + make_interval(secs => trunc($2)) WHEN 's' THEN $3 + make_interval(secs => trunc($2))
  WHEN 'millisecond' THEN $3 + make_interval(secs => trunc($2) / 1000.0) WHEN 'ms' THEN $3 + make_interval(secs => trunc($2) / 1000.0)
  ELSE $3 + make_interval(days => trunc($2)::int) END
$$;
CREATE OR REPLACE FUNCTION public.datepart(text, timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
SELECT CASE lower($1)
  WHEN 'year' THEN extract(year from $2) WHEN 'yy' THEN extract(year from $2) WHEN 'yyyy' THEN extract(year from $2)
  WHEN 'quarter' THEN extract(quarter from $2) WHEN 'qq' THEN extract(quarter from $2) WHEN 'q' THEN extract(quarter from $2)
  WHEN 'month' THEN extract(month from $2) WHEN 'mm' THEN extract(month from $2) WHEN 'm' THEN extract(month from $2)
  WHEN 'dayofyear' THEN extract(doy from $2) WHEN 'dy' THEN extract(doy from $2) WHEN 'y' THEN extract(doy from $2)
  WHEN 'week' THEN extract(week from $2) WHEN 'wk' THEN extract(week from $2) WHEN 'ww' THEN extract(week from $2)
  WHEN 'weekday' THEN extract(dow from $2) + 1 WHEN 'dw' THEN extract(dow from $2) + 1 WHEN 'w' THEN extract(dow from $2) + 1
  WHEN 'hour' THEN extract(hour from $2) WHEN 'hh' THEN extract(hour from $2)
  WHEN 'minute' THEN extract(minute from $2) WHEN 'mi' THEN extract(minute from $2) WHEN 'n' THEN extract(minute from $2)
  WHEN 'second' THEN trunc(extract(second from $2)) WHEN 'ss' THEN trunc(extract(second from $2)) WHEN 's' THEN trunc(extract(second from $2))
  WHEN 'millisecond' THEN trunc(extract(milliseconds from $2))::int % 1000 WHEN 'ms' THEN trunc(extract(milliseconds from $2))::int % 1000
  ELSE extract(day from $2) END::integer
$$;
CREATE OR REPLACE FUNCTION public.datename(text, timestamp) RETURNS text LANGUAGE sql IMMUTABLE AS $$
SELECT CASE lower($1) WHEN 'month' THEN trim(to_char($2, 'Month')) WHEN 'mm' THEN trim(to_char($2, 'Month'))
  WHEN 'weekday' THEN trim(to_char($2, 'Day')) WHEN 'dw' THEN trim(to_char($2, 'Day'))
  ELSE public.datepart($1, $2)::text END
$$;
CREATE OR REPLACE FUNCTION public.datediff(text, timestamp, timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
SELECT CASE
  WHEN lower($1) IN ('year', 'yy', 'yyyy') THEN extract(year from $3) - extract(year from $2)
  WHEN lower($1) IN ('quarter', 'qq', 'q') THEN (extract(year from $3) * 4 + extract(quarter from $3)) - (extract(year from $2) * 4 + extract(quarter from $2))
  WHEN lower($1) IN ('month', 'mm', 'm') THEN (extract(year from $3) * 12 + extract(month from $3)) - (extract(year from $2) * 12 + extract(month from $2))
  WHEN lower($1) IN ('week', 'wk', 'ww') THEN ((date_trunc('day', $3)::date - extract(dow from $3)::int) - (date_trunc('day', $2)::date - extract(dow from $2)::int)) / 7
  WHEN lower($1) IN ('hour', 'hh') THEN (extract(epoch from date_trunc('hour', $3)) - extract(epoch from date_trunc('hour', $2))) / 3600
  WHEN lower($1) IN ('minute', 'mi', 'n') THEN (extract(epoch from date_trunc('minute', $3)) - extract(epoch from date_trunc('minute', $2))) / 60
  WHEN lower($1) IN ('second', 'ss', 's') THEN extract(epoch from date_trunc('second', $3)) - extract(epoch from date_trunc('second', $2))
  WHEN lower($1) IN ('millisecond', 'ms') THEN trunc(extract(epoch from ($3 - $2)) * 1000)
  ELSE $3::date - $2::date END::integer
$$;

-- SUM/AVG keep SQL Server's result types (SUM(int) is int, AVG(int) is int).
CREATE OR REPLACE FUNCTION public.standin_sum_i2(integer, smallint) RETURNS integer LANGUAGE sql IMMUTABLE AS
  'SELECT CASE WHEN $2 IS NULL THEN $1 ELSE coalesce($1, 0) + $2 END';
CREATE OR REPLACE FUNCTION public.standin_sum_f4(double precision, real) RETURNS double precision LANGUAGE sql IMMUTABLE AS
  'SELECT CASE WHEN $2 IS NULL THEN $1 ELSE coalesce($1, 0) + $2 END';
CREATE OR REPLACE FUNCTION public.standin_avg_acc(numeric[], numeric) RETURNS numeric[] LANGUAGE sql IMMUTABLE AS
  'SELECT CASE WHEN $2 IS NULL THEN $1 ELSE ARRAY[$1[1] + 1, $1[2] + $2] END';
CREATE OR REPLACE FUNCTION public.standin_avg_acc8(numeric[], bigint) RETURNS numeric[] LANGUAGE sql IMMUTABLE AS
  'SELECT CASE WHEN $2 IS NULL THEN $1 ELSE ARRAY[$1[1] + 1, $1[2] + $2] END';
CREATE OR REPLACE FUNCTION public.standin_avg_num(numeric[]) RETURNS numeric LANGUAGE sql IMMUTABLE AS
  'SELECT CASE WHEN $1[1] = 0 THEN NULL ELSE round($1[2] / $1[1], greatest(scale($1[2]), 6)) END';
CREATE OR REPLACE FUNCTION public.standin_avg_big(numeric[]) RETURNS bigint LANGUAGE sql IMMUTABLE AS
  'SELECT CASE WHEN $1[1] = 0 THEN NULL ELSE trunc($1[2] / $1[1])::bigint END';
CREATE OR REPLACE FUNCTION public.standin_avg_int(bigint[]) RETURNS integer LANGUAGE sql IMMUTABLE AS
  'SELECT CASE WHEN $1[1] = 0 THEN NULL ELSE ($1[2] / $1[1])::integer END';
DO $$
BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_proc WHERE proname = 'standin_sum') THEN
    CREATE AGGREGATE public.standin_sum(integer) (SFUNC = int4pl, STYPE = integer);
    CREATE AGGREGATE public.standin_sum(smallint) (SFUNC = public.standin_sum_i2, STYPE = integer);
    CREATE AGGREGATE public.standin_sum(bigint) (SFUNC = int8pl, STYPE = bigint);
    CREATE AGGREGATE public.standin_sum(numeric) (SFUNC = numeric_add, STYPE = numeric);
    CREATE AGGREGATE public.standin_sum(double precision) (SFUNC = float8pl, STYPE = double precision);
    CREATE AGGREGATE public.standin_sum(real) (SFUNC = public.standin_sum_f4, STYPE = double precision);
    CREATE AGGREGATE public.standin_avg(integer) (SFUNC = int4_avg_accum, STYPE = bigint[], FINALFUNC = public.standin_avg_int, INITCOND = '{0,0}');
    CREATE AGGREGATE public.standin_avg(smallint) (SFUNC = int2_avg_accum, STYPE = bigint[], FINALFUNC = public.standin_avg_int, INITCOND = '{0,0}');
    CREATE AGGREGATE public.standin_avg(bigint) (SFUNC = public.standin_avg_acc8, STYPE = numeric[], FINALFUNC = public.standin_avg_big, INITCOND = '{0,0}');
    CREATE AGGREGATE public.standin_avg(numeric) (SFUNC = public.standin_avg_acc, STYPE = numeric[], FINALFUNC = public.standin_avg_num, INITCOND = '{0,0}');
    CREATE AGGREGATE public.standin_avg(double precision) (SFUNC = float8_accum, STYPE = double precision[], FINALFUNC = float8_avg, INITCOND = '{0,0,0}');
    CREATE AGGREGATE public.standin_avg(real) (SFUNC = float4_accum, STYPE = double precision[], FINALFUNC = float8_avg, INITCOND = '{0,0,0}');
  END IF;
END $$;

-- '+' on strings and day arithmetic on datetime, as in T-SQL.
DO $$
BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '+' AND oprleft = 'text'::regtype AND oprright = 'text'::regtype) THEN
    CREATE OPERATOR public.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
  END IF;
END $$;
-- Comparing an integer column with a string value converts the string, as in T-SQL.
DO $$
DECLARE t text; o record;
BEGIN
  FOREACH t IN ARRAY ARRAY['smallint', 'integer', 'bigint', 'numeric'] LOOP
    FOR o IN SELECT * FROM (VALUES ('=', 'eq'), ('<>', 'ne'), ('<', 'lt'), ('>', 'gt'), ('<=', 'le'), ('>=', 'ge')) AS v(op, name) LOOP
      IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = o.op AND oprleft = t::regtype AND oprright = 'text'::regtype) THEN
        EXECUTE format('CREATE FUNCTION public.standin_%s_%s_text(%s, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS $f$SELECT $1 %s $2::%s$f$', replace(t, ' ', '_'), o.name, t, o.op, t);
        EXECUTE format('CREATE FUNCTION public.standin_text_%s_%s(text, %s) RETURNS boolean LANGUAGE sql IMMUTABLE AS $f$SELECT $1::%s %s $2$f$', o.name, replace(t, ' ', '_'), t, t, o.op);
        EXECUTE format('CREATE OPERATOR public.%s (LEFTARG = %s, RIGHTARG = text, FUNCTION = public.standin_%s_%s_text)', o.op, t, replace(t, ' ', '_'), o.name);
        EXECUTE format('CREATE OPERATOR public.%s (LEFTARG = text, RIGHTARG = %s, FUNCTION = public.standin_text_%s_%s)', o.op, t, o.name, replace(t, ' ', '_'));
      END IF;
    END LOOP;
  END LOOP;
END $$;
CREATE OR REPLACE FUNCTION public.standin_ts_plus(timestamp, double precision) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$SELECT $1 + $2 * interval '1 day'$$;
CREATE OR REPLACE FUNCTION public.standin_ts_minus(timestamp, double precision) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$SELECT $1 - $2 * interval '1 day'$$;
DO $$
BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '+' AND oprleft = 'timestamp'::regtype AND oprright = 'double precision'::regtype) THEN
    CREATE OPERATOR public.+ (LEFTARG = timestamp, RIGHTARG = double precision, FUNCTION = public.standin_ts_plus);
    CREATE OPERATOR public.- (LEFTARG = timestamp, RIGHTARG = double precision, FUNCTION = public.standin_ts_minus);
  END IF;
END $$;
";
    }

    static class Parser
    {
        public static TSqlScript Parse(string sql, out IList<ParseError> errors)
        {
            var parser = new TSql160Parser(initialQuotedIdentifiers: true);
            using var reader = new System.IO.StringReader(sql);
            return (TSqlScript)parser.Parse(reader, out errors);
        }
    }
}
