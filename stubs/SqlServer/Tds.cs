// Stand-in for Microsoft SQL Server: TDS packets, tokens and value encoding as SqlClient speaks them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    // Packet types and token bytes of the TDS protocol.
    static class TdsConst
    {
        public const byte SqlBatch = 1, Rpc = 3, TabularResult = 4, Attention = 6, Login7 = 16,
            TransactionManager = 14, PreLogin = 18;

        public const byte TokColMetadata = 0x81, TokRow = 0xD1, TokDone = 0xFD, TokDoneProc = 0xFE,
            TokDoneInProc = 0xFF, TokError = 0xAA, TokInfo = 0xAB, TokLoginAck = 0xAD, TokEnvChange = 0xE3,
            TokReturnStatus = 0x79, TokReturnValue = 0xAC;

        public const ushort DoneFinal = 0, DoneMore = 1, DoneError = 2, DoneInXact = 4, DoneCount = 0x10,
            DoneAttn = 0x20;

        public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;

        // Cyrillic_General_CI_AS: LCID 0x0419, ignore case/kana/width.
        public static readonly byte[] Collation = { 0x19, 0x04, 0xD0, 0x00, 0x00 };
    }

    // Reads and writes whole TDS messages (one or more packets) on a socket.
    class TdsStream
    {
        readonly Stream stream;
        public int PacketSize = 4096;

        public TdsStream(Stream stream)
        {
            this.stream = stream;
        }

        // Returns null when the client has closed the connection.
        public byte[] ReadMessage(out byte type, out byte status)
        {
            var data = new MemoryStream();
            type = 0;
            status = 0;
            byte[] header = new byte[8];
            while (true)
            {
                if (!ReadExactly(header, 8))
                    return null;
                type = header[0];
                status |= header[1];
                int length = (header[2] << 8) | header[3];
                byte[] body = new byte[length - 8];
                if (!ReadExactly(body, body.Length))
                    return null;
                data.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0)
                    return data.ToArray();
            }
        }

        bool ReadExactly(byte[] buffer, int count)
        {
            int done = 0;
            while (done < count)
            {
                int n = stream.Read(buffer, done, count - done);
                if (n <= 0)
                    return false;
                done += n;
            }
            return true;
        }

        public void WriteMessage(byte type, byte[] data)
        {
            int max = PacketSize - 8;
            int offset = 0;
            byte packetId = 1;
            var output = new MemoryStream();
            do
            {
                int chunk = Math.Min(max, data.Length - offset);
                bool last = offset + chunk >= data.Length;
                int length = chunk + 8;
                output.WriteByte(type);
                output.WriteByte((byte)(last ? 1 : 0));
                output.WriteByte((byte)(length >> 8));
                output.WriteByte((byte)length);
                output.WriteByte(0);
                output.WriteByte(0);
                output.WriteByte(packetId++);
                output.WriteByte(0);
                output.Write(data, offset, chunk);
                offset += chunk;
            } while (offset < data.Length);
            byte[] bytes = output.ToArray();
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }
    }

    // Little-endian reader over one TDS message.
    class TdsReader
    {
        readonly byte[] data;
        public int Pos;

        public TdsReader(byte[] data, int pos = 0)
        {
            this.data = data;
            Pos = pos;
        }

        public bool AtEnd => Pos >= data.Length;
        public int Remaining => data.Length - Pos;
        public byte Byte() => data[Pos++];
        public ushort UShort() { ushort v = BitConverter.ToUInt16(data, Pos); Pos += 2; return v; }
        public short Short() { short v = BitConverter.ToInt16(data, Pos); Pos += 2; return v; }
        public int Int() { int v = BitConverter.ToInt32(data, Pos); Pos += 4; return v; }
        public uint UInt() { uint v = BitConverter.ToUInt32(data, Pos); Pos += 4; return v; }
        public long Long() { long v = BitConverter.ToInt64(data, Pos); Pos += 8; return v; }
        public ulong ULong() { ulong v = BitConverter.ToUInt64(data, Pos); Pos += 8; return v; }
        public float Float() { float v = BitConverter.ToSingle(data, Pos); Pos += 4; return v; }
        public double Double() { double v = BitConverter.ToDouble(data, Pos); Pos += 8; return v; }

        public byte[] Bytes(int n)
        {
            byte[] b = new byte[n];
            Array.Copy(data, Pos, b, 0, n);
            Pos += n;
            return b;
        }

        public string Unicode(int chars)
        {
            string s = Encoding.Unicode.GetString(data, Pos, chars * 2);
            Pos += chars * 2;
            return s;
        }

        public string BVarChar() => Unicode(Byte());
        public string UsVarChar() => Unicode(UShort());

        // Skips ALL_HEADERS at the start of batch, RPC and transaction-manager requests.
        public void SkipAllHeaders()
        {
            if (Remaining < 4)
                return;
            int total = BitConverter.ToInt32(data, Pos);
            if (total >= 4 && total <= Remaining)
                Pos += total;
        }

        // Reads a PLP (partially length-prefixed) value; returns null for a NULL value.
        public byte[] Plp()
        {
            ulong total = ULong();
            if (total == 0xFFFFFFFFFFFFFFFF)
                return null;
            var ms = new MemoryStream();
            while (true)
            {
                int chunk = Int();
                if (chunk == 0)
                    break;
                ms.Write(data, Pos, chunk);
                Pos += chunk;
            }
            return ms.ToArray();
        }
    }

    // A decoded RPC parameter.
    class RpcParam
    {
        public string Name;
        public bool IsOutput;
        public SqlType Type;
        public object Value;   // DBNull.Value for NULL
    }

    class RpcRequest
    {
        public string ProcName;     // null when ProcId is used
        public int ProcId;
        public List<RpcParam> Params = new List<RpcParam>();
    }

    static class TdsDecoder
    {
        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

        public static RpcRequest ReadRpc(TdsReader r)
        {
            var req = new RpcRequest();
            ushort nameLen = r.UShort();
            if (nameLen == 0xFFFF)
                req.ProcId = r.UShort();
            else
                req.ProcName = r.Unicode(nameLen);
            r.UShort(); // option flags
            while (!r.AtEnd)
            {
                byte b = r.Byte();
                if (b == 0x80 || b == 0xFF || b == 0xFE)
                    break; // another RPC in the same request: not used by SqlClient here
                r.Pos--;
                var p = new RpcParam();
                p.Name = r.BVarChar();
                byte status = r.Byte();
                p.IsOutput = (status & 0x01) != 0;
                ReadTypedValue(r, out p.Type, out p.Value);
                req.Params.Add(p);
            }
            return req;
        }

        // Reads TYPE_INFO followed by the value, as in RPC parameters.
        public static void ReadTypedValue(TdsReader r, out SqlType type, out object value)
        {
            byte t = r.Byte();
            value = DBNull.Value;
            switch (t)
            {
                case 0x1F: type = SqlType.Of("int"); return;                       // NULLTYPE
                case 0x30: type = SqlType.Of("tinyint"); value = r.Byte(); return;
                case 0x32: type = SqlType.Of("bit"); value = r.Byte() != 0; return;
                case 0x34: type = SqlType.Of("smallint"); value = r.Short(); return;
                case 0x38: type = SqlType.Of("int"); value = r.Int(); return;
                case 0x7F: type = SqlType.Of("bigint"); value = r.Long(); return;
                case 0x3B: type = SqlType.Of("real"); value = r.Float(); return;
                case 0x3E: type = SqlType.Of("float"); value = r.Double(); return;
                case 0x3D: type = SqlType.Of("datetime"); value = ReadDateTime(r, 8); return;
                case 0x3A: type = SqlType.Of("datetime"); value = ReadDateTime(r, 4); return;
                case 0x3C: type = SqlType.Of("money"); value = ReadMoney(r, 8); return;
                case 0x7A: type = SqlType.Of("money"); value = ReadMoney(r, 4); return;
                case 0x26: // INTN
                {
                    byte max = r.Byte();
                    type = SqlType.Of(max == 1 ? "tinyint" : max == 2 ? "smallint" : max == 8 ? "bigint" : "int");
                    byte len = r.Byte();
                    if (len == 1) value = r.Byte();
                    else if (len == 2) value = r.Short();
                    else if (len == 4) value = r.Int();
                    else if (len == 8) value = r.Long();
                    return;
                }
                case 0x68: // BITN
                {
                    r.Byte();
                    type = SqlType.Of("bit");
                    if (r.Byte() == 1) value = r.Byte() != 0;
                    return;
                }
                case 0x6D: // FLTN
                {
                    byte max = r.Byte();
                    type = SqlType.Of(max == 4 ? "real" : "float");
                    byte len = r.Byte();
                    if (len == 4) value = r.Float();
                    else if (len == 8) value = r.Double();
                    return;
                }
                case 0x6E: // MONEYN
                {
                    r.Byte();
                    type = SqlType.Of("money");
                    byte len = r.Byte();
                    if (len > 0) value = ReadMoney(r, len);
                    return;
                }
                case 0x6F: // DATETIMN
                {
                    r.Byte();
                    type = SqlType.Of("datetime");
                    byte len = r.Byte();
                    if (len > 0) value = ReadDateTime(r, len);
                    return;
                }
                case 0x6A:
                case 0x6C: // DECIMALN / NUMERICN
                {
                    r.Byte();
                    byte precision = r.Byte();
                    byte scale = r.Byte();
                    type = new SqlType("decimal", 0, precision, scale);
                    byte len = r.Byte();
                    if (len > 0) value = ReadDecimal(r, len, scale);
                    return;
                }
                case 0x24: // GUID
                {
                    r.Byte();
                    type = SqlType.Of("uniqueidentifier");
                    byte len = r.Byte();
                    if (len == 16) value = new Guid(r.Bytes(16));
                    return;
                }
                case 0x28: // DATEN
                {
                    type = SqlType.Of("date");
                    byte len = r.Byte();
                    if (len == 3) value = DateTime.MinValue.AddDays(ReadUInt24(r));
                    return;
                }
                case 0x29:
                case 0x2A:
                case 0x2B: // TIMEN / DATETIME2N / DATETIMEOFFSETN
                {
                    byte scale = r.Byte();
                    type = SqlType.Of(t == 0x29 ? "time" : "datetime");
                    byte len = r.Byte();
                    if (len == 0) return;
                    int timeLen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    byte[] tb = r.Bytes(timeLen);
                    long ticks = 0;
                    for (int i = timeLen - 1; i >= 0; i--) ticks = (ticks << 8) | tb[i];
                    for (int i = scale; i < 7; i++) ticks *= 10;
                    if (t == 0x29) { value = new TimeSpan(ticks); return; }
                    DateTime d = DateTime.MinValue.AddDays(ReadUInt24(r)).AddTicks(ticks);
                    if (t == 0x2B) d = d.AddMinutes(r.Short());
                    value = d;
                    return;
                }
                case 0x27:
                case 0x2F: // VARCHAR / CHAR (short form)
                {
                    byte max = r.Byte();
                    type = new SqlType("varchar", max, 0, 0);
                    byte len = r.Byte();
                    if (len != 0xFF) value = Encoding.Latin1.GetString(r.Bytes(len));
                    return;
                }
                case 0x25:
                case 0x2D: // VARBINARY / BINARY (short form)
                {
                    byte max = r.Byte();
                    type = new SqlType("varbinary", max, 0, 0);
                    byte len = r.Byte();
                    if (len != 0xFF) value = r.Bytes(len);
                    return;
                }
                case 0xE7:
                case 0xEF:
                case 0xA7:
                case 0xAF: // NVARCHAR / NCHAR / BIGVARCHAR / BIGCHAR
                {
                    ushort max = r.UShort();
                    byte[] collation = r.Bytes(5);
                    bool unicode = t == 0xE7 || t == 0xEF;
                    type = new SqlType(unicode ? "nvarchar" : "varchar", max == 0xFFFF ? -1 : (unicode ? max / 2 : max), 0, 0);
                    byte[] bytes;
                    if (max == 0xFFFF)
                        bytes = r.Plp();
                    else
                    {
                        ushort len = r.UShort();
                        bytes = len == 0xFFFF ? null : r.Bytes(len);
                    }
                    if (bytes != null)
                        value = unicode ? Encoding.Unicode.GetString(bytes) : CodePage(collation).GetString(bytes);
                    return;
                }
                case 0xA5:
                case 0xAD: // BIGVARBINARY / BIGBINARY
                {
                    ushort max = r.UShort();
                    type = new SqlType("varbinary", max == 0xFFFF ? -1 : max, 0, 0);
                    if (max == 0xFFFF)
                    {
                        byte[] b = r.Plp();
                        if (b != null) value = b;
                    }
                    else
                    {
                        ushort len = r.UShort();
                        if (len != 0xFFFF) value = r.Bytes(len);
                    }
                    return;
                }
                case 0x23:
                case 0x63:
                case 0x22: // TEXT / NTEXT / IMAGE
                {
                    r.Int();
                    byte[] collation = null;
                    if (t != 0x22) collation = r.Bytes(5);
                    type = SqlType.Of(t == 0x22 ? "image" : t == 0x63 ? "ntext" : "text");
                    int len = r.Int();
                    if (len == -1) return;
                    byte[] b = r.Bytes(len);
                    if (t == 0x22) value = b;
                    else if (t == 0x63) value = Encoding.Unicode.GetString(b);
                    else value = CodePage(collation).GetString(b);
                    return;
                }
                default:
                    throw new SqlError(8009, 16, $"The incoming TDS RPC parameter type 0x{t:X2} is not supported by the stand-in.");
            }
        }

        static Encoding CodePage(byte[] collation)
        {
            int lcid = collation[0] | (collation[1] << 8) | ((collation[2] & 0x0F) << 16);
            int cp = lcid == 0x0419 || lcid == 0x0450 ? 1251 : 1252;
            try
            {
                return Encoding.GetEncoding(cp);
            }
            catch
            {
                return Encoding.Latin1;
            }
        }

        static int ReadUInt24(TdsReader r)
        {
            return r.Byte() | (r.Byte() << 8) | (r.Byte() << 16);
        }

        static DateTime ReadDateTime(TdsReader r, int len)
        {
            if (len == 4)
            {
                ushort days = r.UShort();
                ushort minutes = r.UShort();
                return Base1900.AddDays(days).AddMinutes(minutes);
            }
            int d = r.Int();
            uint ticks300 = r.UInt();
            // To whole milliseconds, the precision of the datetime columns (timestamp(3)), so a value
            // read back from a column and sent again as a parameter compares equal, as on SQL Server.
            return Base1900.AddDays(d).AddMilliseconds(Math.Round(ticks300 * (1000.0 / 300.0)));
        }

        static decimal ReadMoney(TdsReader r, int len)
        {
            long v;
            if (len == 4)
                v = r.Int();
            else
            {
                long hi = r.Int();
                uint lo = r.UInt();
                v = (hi << 32) | lo;
            }
            return v / 10000m;
        }

        static decimal ReadDecimal(TdsReader r, int len, byte scale)
        {
            bool positive = r.Byte() == 1;
            byte[] b = r.Bytes(len - 1);
            var bi = new System.Numerics.BigInteger(b, isUnsigned: true, isBigEndian: false);
            decimal v = (decimal)bi;
            for (int i = 0; i < scale; i++)
                v /= 10m;
            return positive ? v : -v;
        }
    }

    // Builds the tokens of one response message.
    class TdsWriter
    {
        readonly MemoryStream ms = new MemoryStream();
        int lastDonePos = -1;

        public byte[] ToArray() => ms.ToArray();
        public int Length => (int)ms.Length;

        public void Byte(byte b) => ms.WriteByte(b);
        public void Bytes(byte[] b) => ms.Write(b, 0, b.Length);
        public void UShort(int v) { Byte((byte)v); Byte((byte)(v >> 8)); }
        public void Int(int v) => Bytes(BitConverter.GetBytes(v));
        public void Long(long v) => Bytes(BitConverter.GetBytes(v));

        public void BVarChar(string s)
        {
            s ??= "";
            if (s.Length > 255) s = s.Substring(0, 255);
            Byte((byte)s.Length);
            Bytes(Encoding.Unicode.GetBytes(s));
        }

        public void UsVarChar(string s)
        {
            s ??= "";
            UShort(s.Length);
            Bytes(Encoding.Unicode.GetBytes(s));
        }

        // Writes a token whose body is prefixed by a 2-byte length.
        void LengthPrefixed(byte token, Action<TdsWriter> body)
        {
            var inner = new TdsWriter();
            body(inner);
            byte[] b = inner.ToArray();
            Byte(token);
            UShort(b.Length);
            Bytes(b);
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            LengthPrefixed(TdsConst.TokEnvChange, w => { w.Byte(type); w.BVarChar(newValue); w.BVarChar(oldValue); });
        }

        public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue)
        {
            LengthPrefixed(TdsConst.TokEnvChange, w =>
            {
                w.Byte(type);
                w.Byte((byte)newValue.Length); w.Bytes(newValue);
                w.Byte((byte)oldValue.Length); w.Bytes(oldValue);
            });
        }

        public void LoginAck(uint tdsVersion)
        {
            LengthPrefixed(TdsConst.TokLoginAck, w =>
            {
                w.Byte(1);
                w.Byte((byte)(tdsVersion >> 24)); w.Byte((byte)(tdsVersion >> 16));
                w.Byte((byte)(tdsVersion >> 8)); w.Byte((byte)tdsVersion);
                w.BVarChar("Microsoft SQL Server");
                w.Byte(16); w.Byte(0); w.Byte(0x10); w.Byte(0x00); // 16.0.4096
            });
        }

        public void Message(bool isError, int number, byte state, byte severity, string text, string proc, int line)
        {
            LengthPrefixed(isError ? TdsConst.TokError : TdsConst.TokInfo, w =>
            {
                w.Int(number);
                w.Byte(state);
                w.Byte(severity);
                w.UsVarChar(text);
                w.BVarChar("STANDIN");
                w.BVarChar(proc ?? "");
                w.Int(line);
            });
        }

        public void Done(byte token, ushort status, ushort curCmd, long count)
        {
            if (token == TdsConst.TokDone || token == TdsConst.TokDoneProc)
                lastDonePos = (int)ms.Length;
            Byte(token);
            UShort(status);
            UShort(curCmd);
            Long(count);
        }

        // Clears DONE_MORE on the last DONE/DONEPROC so the client knows the response ends.
        public void FinishDone()
        {
            if (lastDonePos < 0)
            {
                Done(TdsConst.TokDone, TdsConst.DoneFinal, 0, 0);
                return;
            }
            byte[] buf = ms.GetBuffer();
            buf[lastDonePos + 1] &= 0xFE;
        }

        public void ReturnStatus(int value)
        {
            Byte(TdsConst.TokReturnStatus);
            Int(value);
        }

        public void ReturnValue(int ordinal, string name, SqlType type, object value)
        {
            var col = ResultColumn.ForOutput(name, type, value);
            Byte(TdsConst.TokReturnValue);
            UShort(ordinal);
            BVarChar(name);
            Byte(1);
            Int(0);       // user type
            UShort(0x09); // flags: nullable, updateable unknown
            WriteTypeInfo(col);
            WriteValue(col, value);
        }

        public void ResultSet(List<ResultColumn> columns, List<object[]> rows)
        {
            Byte(TdsConst.TokColMetadata);
            UShort(columns.Count);
            foreach (var c in columns)
            {
                Int(0);
                UShort(c.IsIdentity ? 0x19 : 0x09);
                WriteTypeInfo(c);
                BVarChar(c.Name);
            }
            foreach (var row in rows)
            {
                Byte(TdsConst.TokRow);
                for (int i = 0; i < columns.Count; i++)
                    WriteValue(columns[i], row[i]);
            }
        }

        void WriteTypeInfo(ResultColumn c)
        {
            switch (c.Kind)
            {
                case WireKind.Int: Byte(0x26); Byte((byte)c.Size); break;
                case WireKind.Bit: Byte(0x68); Byte(1); break;
                case WireKind.Float: Byte(0x6D); Byte((byte)c.Size); break;
                case WireKind.DateTime: Byte(0x6F); Byte(8); break;
                case WireKind.Decimal: Byte(0x6A); Byte(17); Byte(c.Precision); Byte(c.Scale); break;
                case WireKind.Guid: Byte(0x24); Byte(16); break;
                case WireKind.Binary: Byte(0xA5); UShort(c.Size); break;
                default: Byte(0xE7); UShort(c.Size); Bytes(TdsConst.Collation); break;
            }
        }

        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

        void WriteValue(ResultColumn c, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (c.Kind)
            {
                case WireKind.Int:
                    if (isNull) { Byte(0); break; }
                    Byte((byte)c.Size);
                    long l = Convert.ToInt64(v);
                    if (c.Size == 1) Byte((byte)l);
                    else if (c.Size == 2) UShort((short)l);
                    else if (c.Size == 4) Int((int)l);
                    else Long(l);
                    break;
                case WireKind.Bit:
                    if (isNull) { Byte(0); break; }
                    Byte(1);
                    Byte((byte)(v is bool b ? (b ? 1 : 0) : (Convert.ToInt64(v) != 0 ? 1 : 0)));
                    break;
                case WireKind.Float:
                    if (isNull) { Byte(0); break; }
                    Byte((byte)c.Size);
                    if (c.Size == 4) Bytes(BitConverter.GetBytes(Convert.ToSingle(v)));
                    else Bytes(BitConverter.GetBytes(Convert.ToDouble(v)));
                    break;
                case WireKind.DateTime:
                {
                    if (isNull) { Byte(0); break; }
                    DateTime d = v is DateTime dt ? dt : v is DateOnly dO ? dO.ToDateTime(TimeOnly.MinValue) : Convert.ToDateTime(v);
                    if (d < Base1900) d = Base1900;
                    int days = (int)(d.Date - Base1900).TotalDays;
                    uint t300 = (uint)Math.Round((d - d.Date).Ticks / (10000000.0 / 300.0));
                    if (t300 >= 25920000) { t300 = 25920000 - 1; }
                    Byte(8);
                    Int(days);
                    Int((int)t300);
                    break;
                }
                case WireKind.Decimal:
                {
                    if (isNull) { Byte(0); break; }
                    decimal d = Convert.ToDecimal(v);
                    decimal scaled = Math.Round(d, c.Scale, MidpointRounding.AwayFromZero);
                    var bi = DecimalToScaledInteger(scaled, c.Scale);
                    Byte(17);
                    Byte((byte)(bi.Sign < 0 ? 0 : 1));
                    byte[] mag = System.Numerics.BigInteger.Abs(bi).ToByteArray(isUnsigned: true, isBigEndian: false);
                    byte[] fixed16 = new byte[16];
                    Array.Copy(mag, fixed16, Math.Min(16, mag.Length));
                    Bytes(fixed16);
                    break;
                }
                case WireKind.Guid:
                    if (isNull) { Byte(0); break; }
                    Byte(16);
                    Bytes(((Guid)v).ToByteArray());
                    break;
                case WireKind.Binary:
                {
                    byte[] bytes = isNull ? null : (byte[])v;
                    if (c.Size == 0xFFFF) WritePlp(bytes);
                    else if (bytes == null) UShort(0xFFFF);
                    else { UShort(bytes.Length); Bytes(bytes); }
                    break;
                }
                default:
                {
                    byte[] bytes = isNull ? null : Encoding.Unicode.GetBytes(ValueText(v));
                    if (c.Size == 0xFFFF) WritePlp(bytes);
                    else if (bytes == null) UShort(0xFFFF);
                    else { UShort(bytes.Length); Bytes(bytes); }
                    break;
                }
            }
        }

        public static string ValueText(object v)
        {
            return v switch
            {
                string s => s,
                DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                bool b => b ? "1" : "0",
                IFormattable f => f.ToString(null, System.Globalization.CultureInfo.InvariantCulture),
                _ => v.ToString()
            };
        }

        static System.Numerics.BigInteger DecimalToScaledInteger(decimal d, int scale)
        {
            int[] bits = decimal.GetBits(d);
            int curScale = (bits[3] >> 16) & 0xFF;
            var mag = new System.Numerics.BigInteger((uint)bits[0])
                | (new System.Numerics.BigInteger((uint)bits[1]) << 32)
                | (new System.Numerics.BigInteger((uint)bits[2]) << 64);
            for (int i = curScale; i < scale; i++) mag *= 10;
            for (int i = scale; i < curScale; i++) mag /= 10;
            return d < 0 ? -mag : mag;
        }

        void WritePlp(byte[] bytes)
        {
            if (bytes == null)
            {
                Long(-1);
                return;
            }
            Long(bytes.Length);
            if (bytes.Length > 0)
            {
                Int(bytes.Length);
                Bytes(bytes);
            }
            Int(0);
        }
    }

    enum WireKind { Int, Bit, Float, DateTime, Decimal, Guid, Binary, String }

    // One column of a result set, with how it goes on the wire.
    class ResultColumn
    {
        public string Name;
        public WireKind Kind;
        public int Size;          // INTN/FLTN byte size; max length in bytes for strings/binary (0xFFFF = max)
        public byte Precision = 38, Scale;
        public bool IsIdentity;

        public static ResultColumn ForType(string name, SqlType type)
        {
            var c = new ResultColumn { Name = name };
            switch (type.Name)
            {
                case "int": c.Kind = WireKind.Int; c.Size = 4; break;
                case "bigint": c.Kind = WireKind.Int; c.Size = 8; break;
                case "smallint": c.Kind = WireKind.Int; c.Size = 2; break;
                case "tinyint": c.Kind = WireKind.Int; c.Size = 1; break;
                case "bit": c.Kind = WireKind.Bit; break;
                case "float": c.Kind = WireKind.Float; c.Size = 8; break;
                case "real": c.Kind = WireKind.Float; c.Size = 4; break;
                case "datetime": case "smalldatetime": case "date": case "datetime2":
                    c.Kind = WireKind.DateTime; break;
                case "decimal": case "numeric": case "money": case "smallmoney":
                    c.Kind = WireKind.Decimal;
                    c.Precision = 38;
                    c.Scale = type.Name.EndsWith("money") ? (byte)4 : type.Scale;
                    break;
                case "uniqueidentifier": c.Kind = WireKind.Guid; break;
                case "varbinary": case "binary": case "image": case "timestamp":
                    c.Kind = WireKind.Binary; c.Size = 8000; break;
                default: c.Kind = WireKind.String; c.Size = 8000; break;
            }
            return c;
        }

        public static ResultColumn ForOutput(string name, SqlType type, object value)
        {
            var c = ForType(name, type);
            if (c.Kind == WireKind.String && value is string s && s.Length > 4000) c.Size = 0xFFFF;
            if (c.Kind == WireKind.Binary && value is byte[] b && b.Length > 8000) c.Size = 0xFFFF;
            if (c.Kind == WireKind.Decimal && value is decimal d) c.Scale = Math.Max(c.Scale, DecimalScale(d));
            return c;
        }

        // Widens string/binary columns to (max) and decimal scale to fit the buffered rows.
        public void FitTo(List<object[]> rows, int index)
        {
            foreach (var row in rows)
            {
                object v = row[index];
                if (v == null || v is DBNull) continue;
                if (Kind == WireKind.String && TdsWriter.ValueText(v).Length > 4000) Size = 0xFFFF;
                else if (Kind == WireKind.Binary && v is byte[] b && b.Length > 8000) Size = 0xFFFF;
                else if (Kind == WireKind.Decimal && v is decimal d) Scale = (byte)Math.Max(Scale, DecimalScale(d));
            }
        }

        public static byte DecimalScale(decimal d)
        {
            return (byte)((decimal.GetBits(d)[3] >> 16) & 0xFF);
        }
    }
}
