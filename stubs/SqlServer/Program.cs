// Stand-in for Microsoft SQL Server: the TCP listener, PRELOGIN/LOGIN7 and the request loop of each connection.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        public static bool Verbose;
        static string defaultDatabase = "BeldeFen";

        static int Main(string[] args)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            int port = int.TryParse(Environment.GetEnvironmentVariable("SQLSTANDIN_PORT"), out int p) ? p : 1433;
            string pg = Environment.GetEnvironmentVariable("SQLSTANDIN_PG") ?? "Host=127.0.0.1;Port=55432;Username=postgres";
            string load = null;
            defaultDatabase = Environment.GetEnvironmentVariable("SQLSTANDIN_DB") ?? defaultDatabase;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--pg": pg = args[++i]; break;
                    case "--database": defaultDatabase = args[++i]; break;
                    case "--load": load = args[++i]; break;
                    case "--verbose": Verbose = true; break;
                    default:
                        Console.Error.WriteLine("usage: SqlServer [--port N] [--pg NPGSQL-CONNECTION] [--database NAME] [--load DIR] [--verbose]");
                        return 2;
                }
            }
            Databases.PgBase = pg;
            WaitForPostgres();

            var files = load != null && Directory.Exists(load)
                ? Directory.GetFiles(load, "*.sql").OrderBy(f => f, StringComparer.Ordinal).ToArray()
                : new string[0];
            if (files.Length > 0)
            {
                Databases.Create(defaultDatabase, dropFirst: true);
                int errors = LoadFiles(defaultDatabase, files);
                Console.WriteLine($"Loaded {files.Length} file(s) into {defaultDatabase} with {errors} error(s).");
                // Each folder of the load folder is another database of the server (the finance
                // program's): its tables go into the schema of that name, which is where a
                // three-part name Name.dbo.Table is translated to ("name"."table").
                foreach (var dir in Directory.GetDirectories(load).OrderBy(d => d, StringComparer.Ordinal))
                {
                    var dbFiles = Directory.GetFiles(dir, "*.sql").OrderBy(f => f, StringComparer.Ordinal).ToArray();
                    errors = LoadFiles(defaultDatabase, dbFiles, Path.GetFileName(dir));
                    Console.WriteLine($"Loaded {dbFiles.Length} file(s) of database {Path.GetFileName(dir)} with {errors} error(s).");
                }
            }
            else if (!Databases.Exists(defaultDatabase))
            {
                Databases.Create(defaultDatabase, dropFirst: false);
            }

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, default database {defaultDatabase}.");
            while (true)
            {
                var client = listener.AcceptTcpClient();
                var thread = new Thread(() => Serve(client)) { IsBackground = true };
                thread.Start();
            }
        }

        static void WaitForPostgres()
        {
            for (int i = 0; ; i++)
            {
                try
                {
                    using var conn = Databases.Open("postgres");
                    return;
                }
                catch (Exception e) when (i < 60)
                {
                    if (i == 0)
                        Console.WriteLine("Waiting for PostgreSQL: " + e.Message);
                    Thread.Sleep(500);
                }
            }
        }

        // Runs T-SQL files (GO-separated batches) as a client would, printing the errors.
        static int LoadFiles(string database, string[] files, string schema = null)
        {
            int errors = 0;
            var session = Session.Open(database);
            if (schema != null)
            {
                string q = Translator.Quote(schema);
                session.PgExec($"CREATE SCHEMA IF NOT EXISTS {q}; SET search_path TO {q}, public", null);
            }
            session.OnMessage = (isError, text) =>
            {
                if (isError) errors++;
                Console.WriteLine((isError ? "  error: " : "  ") + text);
            };
            foreach (var file in files)
            {
                Console.WriteLine("Loading " + Path.GetFileName(file));
                string text = File.ReadAllText(file);
                foreach (var batch in Regex.Split(text, @"^\s*GO\s*(?:--.*)?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    if (batch.Trim().Length == 0)
                        continue;
                    session.Out = new TdsWriter();
                    session.RunBatch(batch);
                }
            }
            if (session.Tx != null)
            {
                Console.WriteLine("  error: an open transaction was left by the files; it is rolled back.");
                session.Reset();
            }
            session.Close();
            return errors;
        }

        static void Serve(TcpClient client)
        {
            Session session = null;
            try
            {
                client.NoDelay = true;
                var tds = new TdsStream(client.GetStream());
                while (true)
                {
                    byte[] msg = tds.ReadMessage(out byte type, out byte status);
                    if (msg == null)
                        break;
                    if (Verbose)
                        Console.WriteLine($"<- type {type} status {status} {msg.Length} bytes");
                    if (session != null && (status & 0x18) != 0)
                        session.Reset();
                    var output = new TdsWriter();
                    switch (type)
                    {
                        case TdsConst.PreLogin:
                            tds.WriteMessage(TdsConst.TabularResult, PreLoginResponse());
                            continue;
                        case TdsConst.Login7:
                            session = Login(msg, output, tds);
                            break;
                        case TdsConst.SqlBatch:
                        {
                            var r = new TdsReader(msg);
                            r.SkipAllHeaders();
                            string sql = r.Unicode(r.Remaining / 2);
                            if (Verbose)
                                Console.WriteLine("batch: " + sql);
                            session.Out = output;
                            session.RunBatch(sql);
                            break;
                        }
                        case TdsConst.Rpc:
                        {
                            var r = new TdsReader(msg);
                            r.SkipAllHeaders();
                            session.Out = output;
                            RpcRequest req;
                            try
                            {
                                req = TdsDecoder.ReadRpc(r);
                            }
                            catch (SqlError e)
                            {
                                output.Message(true, e.Number, 1, e.Class, e.Message, null, 1);
                                output.Done(TdsConst.TokDone, TdsConst.DoneError, 0, 0);
                                break;
                            }
                            if (Verbose)
                                Console.WriteLine("rpc: " + (req.ProcName ?? "#" + req.ProcId) + " " + string.Join(", ", req.Params.Select(x => x.Name + "=" + x.Value)));
                            session.RunRpc(req);
                            break;
                        }
                        case TdsConst.TransactionManager:
                        {
                            var r = new TdsReader(msg);
                            r.SkipAllHeaders();
                            session.Out = output;
                            session.RunTransactionRequest(r);
                            break;
                        }
                        case TdsConst.Attention:
                            output.Done(TdsConst.TokDone, TdsConst.DoneAttn, 0, 0);
                            break;
                        default:
                            output.Message(true, 50000, 1, 16, $"TDS message type {type} is not supported by the stand-in.", null, 1);
                            output.Done(TdsConst.TokDone, TdsConst.DoneError, 0, 0);
                            break;
                    }
                    if (session != null && session.Out == output)
                        session.EndRequest();
                    if (type != TdsConst.Attention)
                        output.FinishDone();
                    tds.WriteMessage(TdsConst.TabularResult, output.ToArray());
                    if (type == TdsConst.Login7 && session == null)
                        break;
                }
            }
            catch (IOException e)
            {
                if (Verbose)
                    Console.WriteLine("connection closed: " + e.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine("connection error: " + e);
            }
            finally
            {
                session?.Close();
                client.Close();
            }
        }

        static byte[] PreLoginResponse()
        {
            // option tokens: VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS, terminator
            var options = new (byte token, byte[] data)[]
            {
                (0, new byte[] { 16, 0, 0x10, 0x00, 0, 0 }),
                (1, new byte[] { 2 }),
                (2, new byte[] { 0 }),
                (3, new byte[0]),
                (4, new byte[] { 0 })
            };
            var ms = new MemoryStream();
            int offset = options.Length * 5 + 1;
            foreach (var o in options)
            {
                ms.WriteByte(o.token);
                ms.WriteByte((byte)(offset >> 8)); ms.WriteByte((byte)offset);
                ms.WriteByte((byte)(o.data.Length >> 8)); ms.WriteByte((byte)o.data.Length);
                offset += o.data.Length;
            }
            ms.WriteByte(0xFF);
            foreach (var o in options)
                ms.Write(o.data, 0, o.data.Length);
            return ms.ToArray();
        }

        static Session Login(byte[] msg, TdsWriter output, TdsStream tds)
        {
            var r = new TdsReader(msg);
            r.Pos = 4;
            uint tdsVersion = r.UInt();
            int packetSize = r.Int();
            string Field(int at)
            {
                var fr = new TdsReader(msg, at);
                int offset = fr.UShort();
                int length = fr.UShort();
                if (length == 0 || offset + length * 2 > msg.Length)
                    return "";
                return new TdsReader(msg, offset).Unicode(length);
            }
            string user = Field(40);
            string database = Field(68);
            if (string.IsNullOrEmpty(database))
                database = defaultDatabase;
            if (Verbose)
                Console.WriteLine($"login: version 0x{tdsVersion:X8} user {user} database {database} packet {packetSize}");
            if (!Databases.Exists(database))
            {
                output.Message(true, 4060, 1, 11, $"Cannot open database \"{database}\" requested by the login. The login failed.", null, 1);
                output.Message(true, 18456, 1, 14, $"Login failed for user '{user}'.", null, 1);
                output.Done(TdsConst.TokDone, TdsConst.DoneError, 0, 0);
                return null;
            }
            var session = Session.Open(database);
            output.EnvChange(1, database, "master");
            output.Message(false, 5701, 2, 0, $"Changed database context to '{database}'.", null, 1);
            output.EnvChangeBytes(7, TdsConst.Collation, new byte[0]);
            output.EnvChange(2, "us_english", "");
            output.Message(false, 5703, 1, 0, "Changed language setting to us_english.", null, 1);
            // TDS 7.4 (SQL Server 2012+) unless the client asked for less.
            uint ack = tdsVersion >= 0x74000004 ? 0x74000004u : tdsVersion >= 0x730B0003 ? 0x730B0003u : 0x72090002u;
            output.LoginAck(ack);
            if (packetSize >= 512 && packetSize <= 32767)
            {
                output.EnvChange(4, packetSize.ToString(), "4096");
                tds.PacketSize = packetSize;
            }
            output.Done(TdsConst.TokDone, TdsConst.DoneFinal, 0, 0);
            return session;
        }
    }

    partial class Session
    {
        public Action<bool, string> OnMessage;

        public static Session Open(string database)
        {
            var pg = Databases.Open(database);
            var s = new Session { Database = database, Pg = pg };
            s.Catalog = Databases.CatalogOf(database, pg);
            return s;
        }

        public void Close()
        {
            try { Pg?.Dispose(); } catch (Exception) { }
            Pg = null;
        }
    }
}
