// Stand-in for Microsoft SQL Server: the TDS 7.4 wire protocol (packets, PRELOGIN, LOGIN7, tokens, RPC parameters).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    public static class PacketType
    {
        public const byte SqlBatch = 1, Rpc = 3, Reply = 4, Attention = 6, BulkLoad = 7, TransactionManager = 14, Login7 = 16, PreLogin = 18;
    }

    public static class DoneStatus
    {
        public const ushort Final = 0, More = 1, Error = 2, InXact = 4, Count = 0x10, Attention = 0x20;
    }

    /// <summary>Reads and writes TDS messages over one client socket.</summary>
    public class TdsStream
    {
        readonly Stream _stream;
        public int PacketSize = 4096;
        byte _packetId;

        public TdsStream(Stream stream) { _stream = stream; }

        /// <summary>Reads one whole message; returns false when the client has gone.</summary>
        public bool ReadMessage(out byte type, out byte status, out byte[] payload)
        {
            type = 0; status = 0; payload = null;
            var ms = new MemoryStream();
            var header = new byte[8];
            bool first = true;
            while (true)
            {
                if (!ReadExact(header, 8)) return false;
                int len = (header[2] << 8) | header[3];
                if (first) { type = header[0]; status = header[1]; first = false; }
                var body = new byte[len - 8];
                if (!ReadExact(body, body.Length)) return false;
                ms.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) break;
            }
            payload = ms.ToArray();
            return true;
        }

        bool ReadExact(byte[] buf, int count)
        {
            int off = 0;
            while (off < count)
            {
                int n = _stream.Read(buf, off, count - off);
                if (n <= 0) return false;
                off += n;
            }
            return true;
        }

        /// <summary>Sends one message, split into packets no bigger than the negotiated size.</summary>
        public void SendMessage(byte type, byte[] data)
        {
            int max = PacketSize - 8;
            int off = 0;
            do
            {
                int n = Math.Min(max, data.Length - off);
                bool last = off + n >= data.Length;
                var pkt = new byte[n + 8];
                pkt[0] = type;
                pkt[1] = (byte)(last ? 1 : 0);
                pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)((n + 8) & 0xFF);
                // The SPID bytes of each packet header are fixed in this stub, whereas SQL Server
                // writes the session's own SPID into every packet header it sends.
                pkt[4] = 0; pkt[5] = 0x33;
                pkt[6] = ++_packetId; pkt[7] = 0;
                Buffer.BlockCopy(data, off, pkt, 8, n);
                _stream.Write(pkt, 0, pkt.Length);
                off += n;
            } while (off < data.Length);
            _stream.Flush();
        }
    }

    /// <summary>Builds the token stream of one reply.</summary>
    public class TokenWriter
    {
        public readonly MemoryStream Buffer = new MemoryStream();
        public readonly BinaryWriter W;
        public TokenWriter() { W = new BinaryWriter(Buffer, Encoding.Unicode); }

        public static void WriteBVarChar(BinaryWriter w, string s)
        {
            s = s ?? "";
            w.Write((byte)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        public static void WriteUsVarChar(BinaryWriter w, string s)
        {
            s = s ?? "";
            w.Write((ushort)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        byte[] Sub(Action<BinaryWriter> body)
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            body(w);
            return ms.ToArray();
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            var b = Sub(w => { w.Write(type); WriteBVarChar(w, newValue); WriteBVarChar(w, oldValue); });
            W.Write((byte)0xE3); W.Write((ushort)b.Length); W.Write(b);
        }

        public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue)
        {
            var b = Sub(w =>
            {
                w.Write(type);
                w.Write((byte)(newValue?.Length ?? 0)); if (newValue != null) w.Write(newValue);
                w.Write((byte)(oldValue?.Length ?? 0)); if (oldValue != null) w.Write(oldValue);
            });
            W.Write((byte)0xE3); W.Write((ushort)b.Length); W.Write(b);
        }

        public void LoginAck()
        {
            var b = Sub(w =>
            {
                w.Write((byte)1);
                // The TDS version here and the server version after the name are fixed whatever
                // the client asked for in LOGIN7, while SQL Server answers with the TDS version it
                // negotiated and its own build.
                w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                WriteBVarChar(w, "Microsoft SQL Server");
                w.Write(new byte[] { 12, 0, 0x07, 0xD0 });
            });
            W.Write((byte)0xAD); W.Write((ushort)b.Length); W.Write(b);
        }

        public void Message(bool error, int number, byte state, byte cls, string text, string server, int line)
        {
            var b = Sub(w =>
            {
                w.Write(number); w.Write(state); w.Write(cls);
                WriteUsVarChar(w, text);
                WriteBVarChar(w, server);
                // The procedure name is always empty in this stub, unlike SQL Server, which names
                // the procedure when the message is raised inside one.
                WriteBVarChar(w, "");
                w.Write(line);
            });
            W.Write((byte)(error ? 0xAA : 0xAB)); W.Write((ushort)b.Length); W.Write(b);
        }

        public void Done(byte token, ushort status, ushort curCmd, long rows)
        {
            W.Write(token); W.Write(status); W.Write(curCmd); W.Write(rows);
        }

        public void ReturnStatus(int value) { W.Write((byte)0x79); W.Write(value); }

        public void ColMetadata(IList<string> names, IList<SqlType> types)
        {
            W.Write((byte)0x81);
            W.Write((ushort)names.Count);
            for (int i = 0; i < names.Count; i++)
            {
                W.Write((uint)0);                 // user type
                // Every column is flagged nullable with user type 0 whatever the source column
                // allows, whereas SQL Server reports each column's real nullability and flags.
                W.Write((ushort)0x0009);          // nullable, updatable unknown
                types[i].WriteTypeInfo(W);
                WriteBVarChar(W, names[i]);
            }
        }

        public void Row(IList<SqlType> types, object[] values)
        {
            W.Write((byte)0xD1);
            for (int i = 0; i < types.Count; i++) types[i].WriteValue(W, values[i]);
        }

        public byte[] ToArray() { W.Flush(); return Buffer.ToArray(); }
        public long Length { get { W.Flush(); return Buffer.Length; } }
    }

    /// <summary>A parameter read from an RPC request.</summary>
    public class RpcParam
    {
        public string Name;
        public SqlType Type;
        public object Value;       // .NET value or null
        public bool Output;
    }

    /// <summary>Reads the parts of client messages.</summary>
    public class TdsReader
    {
        readonly byte[] _b;
        public int Pos;
        public TdsReader(byte[] b, int pos = 0) { _b = b; Pos = pos; }
        public bool Eof => Pos >= _b.Length;
        public byte Byte() => _b[Pos++];
        public ushort UShort() { var v = BitConverter.ToUInt16(_b, Pos); Pos += 2; return v; }
        public short Short() { var v = BitConverter.ToInt16(_b, Pos); Pos += 2; return v; }
        public int Int() { var v = BitConverter.ToInt32(_b, Pos); Pos += 4; return v; }
        public uint UInt() { var v = BitConverter.ToUInt32(_b, Pos); Pos += 4; return v; }
        public long Long() { var v = BitConverter.ToInt64(_b, Pos); Pos += 8; return v; }
        public ulong ULong() { var v = BitConverter.ToUInt64(_b, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var r = new byte[n]; Buffer.BlockCopy(_b, Pos, r, 0, n); Pos += n; return r; }
        public string Unicode(int chars) { var s = Encoding.Unicode.GetString(_b, Pos, chars * 2); Pos += chars * 2; return s; }
        public string BVarChar() => Unicode(Byte());
        public string UsVarChar() => Unicode(UShort());

        public void SkipAllHeaders()
        {
            if (_b.Length - Pos < 4) return;
            int total = BitConverter.ToInt32(_b, Pos);
            if (total >= 4 && total <= _b.Length - Pos && total < 1024) Pos += total;
        }

        byte[] Plp()
        {
            ulong total = ULong();
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            while (true)
            {
                uint len = UInt();
                if (len == 0) break;
                ms.Write(_b, Pos, (int)len); Pos += (int)len;
            }
            return ms.ToArray();
        }

        static Encoding AnsiEncoding()
        {
            try { return Encoding.GetEncoding(1252); } catch { return Encoding.Latin1; }
        }

        /// <summary>Reads TYPE_INFO and the value of one RPC parameter.</summary>
        public void ReadTypeAndValue(RpcParam p)
        {
            byte t = Byte();
            switch (t)
            {
                case 0x1F: p.Type = SqlType.Int; p.Value = null; return;
                case 0x30: p.Type = new SqlType("tinyint"); p.Value = Byte(); return;
                case 0x32: p.Type = SqlType.Bit; p.Value = Byte() != 0; return;
                case 0x34: p.Type = new SqlType("smallint"); p.Value = Short(); return;
                case 0x38: p.Type = SqlType.Int; p.Value = Int(); return;
                case 0x7F: p.Type = SqlType.BigInt; p.Value = Long(); return;
                case 0x3B: p.Type = new SqlType("real"); p.Value = BitConverter.ToSingle(Bytes(4), 0); return;
                case 0x3E: p.Type = SqlType.Float; p.Value = BitConverter.ToDouble(Bytes(8), 0); return;
                case 0x3C: p.Type = SqlType.Money; p.Value = ReadMoney(8); return;
                case 0x7A: p.Type = new SqlType("smallmoney"); p.Value = ReadMoney(4); return;
                case 0x3D: p.Type = SqlType.DateTime; p.Value = ReadDateTime(8); return;
                case 0x3A: p.Type = new SqlType("smalldatetime"); p.Value = ReadDateTime(4); return;
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                    {
                        byte max = Byte();
                        byte len = Byte();
                        switch (t)
                        {
                            case 0x26: p.Type = max == 1 ? new SqlType("tinyint") : max == 2 ? new SqlType("smallint") : max == 8 ? SqlType.BigInt : SqlType.Int; break;
                            case 0x68: p.Type = SqlType.Bit; break;
                            case 0x6D: p.Type = max == 4 ? new SqlType("real") : SqlType.Float; break;
                            case 0x6E: p.Type = max == 4 ? new SqlType("smallmoney") : SqlType.Money; break;
                            case 0x6F: p.Type = max == 4 ? new SqlType("smalldatetime") : SqlType.DateTime; break;
                            case 0x24: p.Type = SqlType.Guid; break;
                        }
                        if (len == 0) { p.Value = null; return; }
                        switch (t)
                        {
                            case 0x26: p.Value = len == 1 ? (object)Byte() : len == 2 ? (object)Short() : len == 4 ? (object)Int() : Long(); break;
                            case 0x68: p.Value = Byte() != 0; break;
                            case 0x6D: p.Value = len == 4 ? (object)BitConverter.ToSingle(Bytes(4), 0) : BitConverter.ToDouble(Bytes(8), 0); break;
                            case 0x6E: p.Value = ReadMoney(len); break;
                            case 0x6F: p.Value = ReadDateTime(len); break;
                            case 0x24: p.Value = new Guid(Bytes(16)); break;
                        }
                        return;
                    }
                case 0x6A: case 0x6C:
                    {
                        Byte(); byte prec = Byte(); byte scale = Byte();
                        p.Type = new SqlType("decimal", 0, prec, scale);
                        byte len = Byte();
                        if (len == 0) { p.Value = null; return; }
                        byte sign = Byte();
                        var mag = Bytes(len - 1);
                        var big = new System.Numerics.BigInteger(Concat(mag, new byte[] { 0 }));
                        // The value goes through System.Decimal, so a magnitude beyond its range
                        // of about 28 to 29 digits throws OverflowException, while SQL Server
                        // accepts decimal parameters of up to 38 digits.
                        decimal m = decimal.Parse(big.ToString(), CultureInfo.InvariantCulture) / (decimal)Math.Pow(10, scale);
                        p.Value = sign == 0 ? -m : m;
                        return;
                    }
                case 0x28:
                    {
                        p.Type = SqlType.Date;
                        byte len = Byte();
                        if (len == 0) { p.Value = null; return; }
                        p.Value = ReadDays();
                        return;
                    }
                case 0x29: case 0x2A: case 0x2B:
                    {
                        byte scale = Byte();
                        // A datetimeoffset parameter (0x2B) is typed datetime2 in this stub, and
                        // its value becomes a DateTime moved by the offset minutes, so the offset
                        // itself is lost; SQL Server keeps the datetimeoffset type and offset.
                        p.Type = t == 0x29 ? new SqlType("time", 0, 0, scale) : new SqlType("datetime2", 0, 0, scale);
                        byte len = Byte();
                        if (len == 0) { p.Value = null; return; }
                        int tlen = t == 0x29 ? len : t == 0x2A ? len - 3 : len - 5;
                        long units = 0;
                        var tb = Bytes(tlen);
                        for (int i = tlen - 1; i >= 0; i--) units = (units << 8) | tb[i];
                        var ts = new TimeSpan(units * (long)Math.Pow(10, 7 - scale));
                        if (t == 0x29) { p.Value = ts; return; }
                        var d = ReadDays().Add(ts);
                        if (t == 0x2B) { short offset = Short(); d = d.AddMinutes(offset); }
                        p.Value = d;
                        return;
                    }
                case 0xE7: case 0xA7: case 0xEF: case 0xAF:
                    {
                        ushort max = UShort();
                        Bytes(5);
                        bool unicode = t == 0xE7 || t == 0xEF;
                        p.Type = new SqlType(t == 0xE7 ? "nvarchar" : t == 0xA7 ? "varchar" : t == 0xEF ? "nchar" : "char", max == 0xFFFF ? -1 : (unicode ? max / 2 : max));
                        byte[] data;
                        if (max == 0xFFFF) data = Plp();
                        else { ushort len = UShort(); data = len == 0xFFFF ? null : Bytes(len); }
                        p.Value = data == null ? null : (unicode ? Encoding.Unicode.GetString(data) : AnsiEncoding().GetString(data));
                        return;
                    }
                case 0xA5: case 0xAD:
                    {
                        ushort max = UShort();
                        p.Type = new SqlType(t == 0xA5 ? "varbinary" : "binary", max == 0xFFFF ? -1 : max);
                        if (max == 0xFFFF) p.Value = Plp();
                        else { ushort len = UShort(); p.Value = len == 0xFFFF ? null : Bytes(len); }
                        return;
                    }
                case 0x63: case 0x23: case 0x22:
                    {
                        Int();
                        if (t != 0x22) Bytes(5);
                        p.Type = new SqlType(t == 0x63 ? "ntext" : t == 0x23 ? "text" : "image", -1);
                        int len = Int();
                        if (len < 0) { p.Value = null; return; }
                        var data = Bytes(len);
                        p.Value = t == 0x22 ? (object)data : t == 0x63 ? Encoding.Unicode.GetString(data) : AnsiEncoding().GetString(data);
                        return;
                    }
                case 0xF1:
                    {
                        byte schema = Byte();
                        if (schema != 0) { BVarChar(); BVarChar(); UsVarChar(); }
                        // An xml parameter is typed nvarchar(max) here and any schema collection
                        // names are read past and ignored, where SQL Server keeps the parameter as
                        // xml.
                        p.Type = SqlType.NVarCharMax;
                        var data = Plp();
                        p.Value = data == null ? null : Encoding.Unicode.GetString(data);
                        return;
                    }
                default:
                    // Types not handled above, such as table-valued parameters or sql_variant, are
                    // refused with error 8016 in this stub, though SQL Server accepts them in RPC
                    // requests.
                    throw new SqlError(8016, "The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Parameter type 0x" + t.ToString("X2") + " is not supported.");
            }
        }

        static byte[] Concat(byte[] a, byte[] b) { var r = new byte[a.Length + b.Length]; Buffer.BlockCopy(a, 0, r, 0, a.Length); Buffer.BlockCopy(b, 0, r, a.Length, b.Length); return r; }

        decimal ReadMoney(int len)
        {
            long v;
            if (len == 4) v = Int();
            else { long hi = Int(); uint lo = UInt(); v = (hi << 32) | lo; }
            return v / 10000m;
        }

        DateTime ReadDateTime(int len)
        {
            var b = new DateTime(1900, 1, 1);
            if (len == 4) { ushort days = UShort(); ushort mins = UShort(); return b.AddDays(days).AddMinutes(mins); }
            int d = Int(); uint ticks = UInt();
            return b.AddDays(d).AddTicks((long)Math.Round(ticks * (TimeSpan.TicksPerSecond / 300.0)));
        }

        DateTime ReadDays()
        {
            int days = Byte() | (Byte() << 8) | (Byte() << 16);
            return new DateTime(1, 1, 1).AddDays(days);
        }
    }
}
