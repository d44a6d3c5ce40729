// Stand-in for SQL Server: the TDS 7.4 pieces that the managed SqlClient uses: reading LOGIN7
// and RPC requests, and writing the response tokens.
using System.Buffers.Binary;
using System.Globalization;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

/// <summary>A parameter of an RPC request: value as a CLR object (null for NULL).</summary>
sealed record RpcParam(string Name, bool Output, byte Type, object Value);

/// <summary>Reads the little-endian fields of a request payload.</summary>
sealed class TdsReader(byte[] b)
{
    public int Pos;
    public bool End => Pos >= b.Length;
    public byte Byte() => b[Pos++];
    public ushort UShort() { var v = BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(Pos)); Pos += 2; return v; }
    public int Int() { var v = BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(Pos)); Pos += 4; return v; }
    public long Long() { var v = BinaryPrimitives.ReadInt64LittleEndian(b.AsSpan(Pos)); Pos += 8; return v; }
    public byte[] Bytes(int n) { var v = b.AsSpan(Pos, n).ToArray(); Pos += n; return v; }
    public string Ucs2(int chars) { var v = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return v; }

    /// <summary>Skips ALL_HEADERS, which SQLBatch and RPC requests start with.</summary>
    public void SkipAllHeaders()
    {
        int total = BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(Pos));
        Pos += total;
    }

    public static string LoginField(byte[] p, int at) =>
        Encoding.Unicode.GetString(p, BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at)),
            BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at + 2)) * 2);

    /// <summary>LOGIN7 password: each byte has its nibbles swapped and is XORed with 0xA5.</summary>
    public static string LoginPassword(byte[] p)
    {
        int off = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(44));
        int len = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(46)) * 2;
        var bytes = new byte[len];
        for (int i = 0; i < len; i++)
        {
            int x = p[off + i] ^ 0xA5;
            bytes[i] = (byte)(((x << 4) | (x >> 4)) & 0xFF);
        }
        return Encoding.Unicode.GetString(bytes);
    }

    /// <summary>Reads one parameter (name, status, TYPE_INFO, value) of an RPC request.</summary>
    public RpcParam Param()
    {
        string name = Ucs2(Byte());
        bool output = (Byte() & 1) != 0;
        byte type = Byte();
        object value;
        switch (type)
        {
            case 0x30: value = (long)Byte(); break;                 // INT1
            case 0x34: value = (long)(short)UShort(); break;        // INT2
            case 0x38: value = (long)Int(); break;                  // INT4
            case 0x7F: value = Long(); break;                       // INT8
            case 0x32: value = Byte() != 0; break;                  // BIT
            case 0x3B: value = (double)BitConverter.Int32BitsToSingle(Int()); break;
            case 0x3E: value = BitConverter.Int64BitsToDouble(Long()); break;
            case 0x3D: value = DateTimeValue(8); break;
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                {
                    Byte(); // max length
                    int len = Byte();
                    value = len == 0 ? null : FixedValue(type, len);
                    break;
                }
            case 0x6A: case 0x6C:                                   // DECIMALN, NUMERICN
                {
                    Byte(); Byte();
                    int scale = Byte();
                    int len = Byte();
                    if (len == 0) { value = null; break; }
                    bool positive = Byte() == 1;
                    var mag = new BigInteger(Bytes(len - 1), isUnsigned: true);
                    value = (decimal)(positive ? mag : -mag) / (decimal)BigInteger.Pow(10, scale);
                    break;
                }
            case 0x28:                                              // DATE
                {
                    int len = Byte();
                    value = len == 0 ? null : new DateTime(1, 1, 1).AddDays(Byte() | (Byte() << 8) | (Byte() << 16));
                    break;
                }
            case 0x29: case 0x2A: case 0x2B:                        // TIME, DATETIME2, DATETIMEOFFSET
                {
                    int scale = Byte();
                    int len = Byte();
                    if (len == 0) { value = null; break; }
                    var raw = Bytes(len);
                    int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    long t = 0;
                    for (int i = tl - 1; i >= 0; i--) t = (t << 8) | raw[i];
                    var time = TimeSpan.FromTicks(t * (long)Math.Pow(10, 7 - scale));
                    if (type == 0x29) { value = time.ToString(); break; }
                    int days = raw[tl] | (raw[tl + 1] << 8) | (raw[tl + 2] << 16);
                    // For DATETIMEOFFSET the trailing offset bytes are ignored, so the value is
                    // the UTC date and time the wire carries, whereas SQL Server keeps the offset.
                    value = new DateTime(1, 1, 1).AddDays(days) + time;
                    break;
                }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                {
                    int max = UShort();
                    bool text = type is not (0xA5 or 0xAD);
                    if (text) Bytes(5); // collation
                    byte[] data = max == 0xFFFF ? Plp() : VarBytes();
                    value = data == null ? null : !text ? data
                        : type is 0xE7 or 0xEF ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
                    break;
                }
            case 0x63: case 0x23:                                   // NTEXT, TEXT
                {
                    Int(); Bytes(5);
                    int len = Int();
                    value = len == -1 ? null : type == 0x63 ? Ucs2(len / 2) : Encoding.Latin1.GetString(Bytes(len));
                    break;
                }
            // Types outside this switch are refused, such as table-valued parameters, xml or
            // sql_variant, though SQL Server accepts them.
            default:
                throw new NotSupportedException($"parameter type 0x{type:X2} is not supported by the stand-in");
        }
        return new RpcParam(name, output, type, value);
    }

    byte[] VarBytes()
    {
        int len = UShort();
        return len == 0xFFFF ? null : Bytes(len);
    }

    byte[] Plp()
    {
        ulong total = (ulong)Long();
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (int len = Int(); len != 0; len = Int()) ms.Write(Bytes(len));
        return ms.ToArray();
    }

    object FixedValue(byte type, int len) => type switch
    {
        0x26 => len switch { 1 => (long)Byte(), 2 => (long)(short)UShort(), 4 => (long)Int(), _ => Long() },
        0x68 => Byte() != 0,
        0x6D => len == 4 ? BitConverter.Int32BitsToSingle(Int()) : BitConverter.Int64BitsToDouble(Long()),
        0x6E => len == 4 ? Int() / 10000m : (((long)Int() << 32) | (uint)Int()) / 10000m,
        0x6F => DateTimeValue(len),
        _ => new Guid(Bytes(16)),
    };

    object DateTimeValue(int len)
    {
        if (len == 4) return new DateTime(1900, 1, 1).AddDays(UShort()).AddMinutes(UShort());
        int days = Int();
        uint ticks = (uint)Int();
        return new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks * 10 / 3.0));
    }
}

/// <summary>Builds a response as a sequence of tokens.</summary>
sealed class TokenWriter
{
    readonly MemoryStream ms = new();
    int lastDone = -1;
    public static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];

    public byte[] ToArray()
    {
        var b = ms.ToArray();
        if (lastDone >= 0) b[lastDone] &= 0xFE; // the last DONE ends the response: no DONE_MORE
        return b;
    }

    public void Append(TokenWriter o)
    {
        int at = (int)ms.Position;
        o.ms.WriteTo(ms);
        if (o.lastDone >= 0) lastDone = at + o.lastDone;
    }

    public void Byte(int v) => ms.WriteByte((byte)v);
    public void UShort(int v) { Span<byte> s = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(s, (ushort)v); ms.Write(s); }
    public void Int(int v) { Span<byte> s = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(s, v); ms.Write(s); }
    public void Long(long v) { Span<byte> s = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(s, v); ms.Write(s); }
    public void Bytes(byte[] b) => ms.Write(b);
    public void BVarchar(string s) { Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarchar(string s) { UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    /// <summary>Writes a token whose body is prefixed with its 2-byte length.</summary>
    public void Sized(int token, Action<TokenWriter> body)
    {
        var inner = new TokenWriter();
        body(inner);
        var b = inner.ms.ToArray();
        Byte(token);
        UShort(b.Length);
        Bytes(b);
    }

    public void EnvChange(int type, string now, string before) =>
        Sized(0xE3, w => { w.Byte(type); w.BVarchar(now); w.BVarchar(before); });

    public void LoginAck() => Sized(0xAD, w =>
    {
        w.Byte(1);
        w.Bytes([0x74, 0x00, 0x00, 0x04]);
        // A fixed program name and version go back instead of the server's own, so
        // SqlConnection.ServerVersion reports these bytes.
        w.BVarchar("SQL Server stand-in");
        w.Bytes([12, 0, 0x07, 0xD0]);
    });

    public void Error(int number, int cls, string message) => Sized(0xAA, w =>
    {
        w.Int(number);
        w.Byte(1);
        w.Byte(cls);
        w.UsVarchar(message.Length > 4000 ? message[..4000] : message);
        w.BVarchar("127.0.0.1");
        w.BVarchar("");
        w.Int(1);
    });

    public const int More = 0x01, ErrorBit = 0x02, Count = 0x10, Attn = 0x20;

    /// <summary>DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF).</summary>
    public void Done(int token, int status, int curCmd, long rows)
    {
        Byte(token);
        lastDone = (int)ms.Position;
        UShort(status | More);
        UShort(curCmd);
        Long(rows);
    }

    public void ReturnStatus(int v) { Byte(0x79); Int(v); }

    public static void WritePackets(Stream net, byte[] payload, int packetSize, byte type = 0x04)
    {
        int max = packetSize - 8, id = 1;
        var buf = new byte[packetSize];
        for (int off = 0; ; off += max)
        {
            int len = Math.Min(max, payload.Length - off);
            bool last = off + len >= payload.Length;
            buf[0] = type;
            buf[1] = (byte)(last ? 1 : 0);
            BinaryPrimitives.WriteUInt16BigEndian(buf.AsSpan(2), (ushort)(len + 8));
            buf[4] = buf[5] = 0;
            buf[6] = (byte)id++;
            buf[7] = 0;
            Buffer.BlockCopy(payload, off, buf, 8, len);
            net.Write(buf, 0, len + 8);
            if (last) break;
        }
        net.Flush();
    }
}

/// <summary>How one result column is sent: its TDS type, chosen from the CLR type of the
/// PostgreSQL column and, for numbers and strings, from the values themselves.</summary>
sealed class Column
{
    public string Name;
    public byte Type;     // 0x26 INTN, 0x68 BITN, 0x6D FLTN, 0x6A DECIMALN, 0x6F DATETIMN, 0xE7 NVARCHAR
    public int Size;      // INTN/FLTN length, NVARCHAR max bytes (0xFFFF: nvarchar(max))
    public int Scale;     // DECIMALN

    public static Column For(string name, Type clr, string pgType, List<object[]> rows, int ordinal)
    {
        var c = new Column { Name = name };
        // Result types follow the CLR type PostgreSQL returns, not a declared SQL Server type.
        // Date and timestamp columns both go as datetime, rounded to its 1/300-second steps. Any
        // type not listed here, such as uuid or time, goes as nvarchar text.
        if (clr == typeof(short)) { c.Type = 0x26; c.Size = 2; }
        else if (clr == typeof(int)) { c.Type = 0x26; c.Size = 4; }
        else if (clr == typeof(long)) { c.Type = 0x26; c.Size = 8; }
        else if (clr == typeof(byte)) { c.Type = 0x26; c.Size = 1; }
        else if (clr == typeof(bool)) { c.Type = 0x68; c.Size = 1; }
        else if (clr == typeof(double)) { c.Type = 0x6D; c.Size = 8; }
        else if (clr == typeof(float)) { c.Type = 0x6D; c.Size = 4; }
        else if (clr == typeof(DateTime) || clr == typeof(DateOnly)) { c.Type = 0x6F; c.Size = 8; }
        else if (clr == typeof(decimal))
        {
            // The declared scale (numeric(18,2)), else the largest scale among the values.
            c.Type = 0x6A;
            int comma = pgType.IndexOf(',');
            if (comma > 0 && int.TryParse(pgType[(comma + 1)..].TrimEnd(')'), out int s)) c.Scale = s;
            else
                foreach (var r in rows)
                    if (r[ordinal] is decimal d) c.Scale = Math.Max(c.Scale, d.Scale);
            c.Scale = Math.Min(c.Scale, 28);
        }
        else
        {
            c.Type = 0xE7;
            // String columns are always nvarchar(4000), or nvarchar(max) when a value is longer,
            // whatever their declared length or whether they are varchar.
            c.Size = 8000;
            foreach (var r in rows)
                if (r[ordinal] is not null and not DBNull && Text(r[ordinal]).Length > 4000) c.Size = 0xFFFF;
        }
        return c;
    }

    public static string Text(object v) => v switch
    {
        string s => s,
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        _ => v.ToString(),
    };

    public void WriteMeta(TokenWriter w)
    {
        WriteTypeInfo(w);
        w.BVarchar(Name);
    }

    /// <summary>User type, flags and TYPE_INFO, as COLMETADATA and RETURNVALUE carry them.</summary>
    public void WriteTypeInfo(TokenWriter w)
    {
        w.Int(0);        // user type
        // Every column is marked nullable, whatever its constraint, unlike SQL Server, which
        // reports each column's own nullability.
        w.UShort(0x09);  // nullable, updatability unknown
        w.Byte(Type);
        switch (Type)
        {
            // Precision is always sent as 38 rather than the column's declared precision.
            case 0x6A: w.Byte(17); w.Byte(38); w.Byte(Scale); break;
            case 0xE7: w.UShort(Size); w.Bytes(TokenWriter.Collation); break;
            default: w.Byte(Size); break;
        }
    }

    public void WriteValue(TokenWriter w, object v)
    {
        bool isNull = v is null or DBNull;
        switch (Type)
        {
            case 0x26:
                if (isNull) { w.Byte(0); break; }
                w.Byte(Size);
                long l = Convert.ToInt64(v);
                if (Size == 1) w.Byte((int)l); else if (Size == 2) w.UShort((int)l); else if (Size == 4) w.Int((int)l); else w.Long(l);
                break;
            case 0x68:
                if (isNull) { w.Byte(0); break; }
                w.Byte(1); w.Byte((bool)v ? 1 : 0);
                break;
            case 0x6D:
                if (isNull) { w.Byte(0); break; }
                w.Byte(Size);
                if (Size == 4) w.Int(BitConverter.SingleToInt32Bits(Convert.ToSingle(v))); else w.Long(BitConverter.DoubleToInt64Bits(Convert.ToDouble(v)));
                break;
            case 0x6A:
                {
                    if (isNull) { w.Byte(0); break; }
                    decimal d = Math.Round((decimal)v, Scale);
                    var bits = decimal.GetBits(d);
                    var mag = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
                    mag *= BigInteger.Pow(10, Scale - d.Scale);
                    var bytes = new byte[16];
                    mag.TryWriteBytes(bytes, out _, isUnsigned: true);
                    w.Byte(17); w.Byte(d < 0 ? 0 : 1); w.Bytes(bytes);
                    break;
                }
            case 0x6F:
                {
                    if (isNull) { w.Byte(0); break; }
                    DateTime t = v is DateOnly od ? od.ToDateTime(TimeOnly.MinValue) : (DateTime)v;
                    int days = (t.Date - new DateTime(1900, 1, 1)).Days;
                    long ticks = (long)Math.Round(t.TimeOfDay.TotalMilliseconds * 0.3);
                    if (ticks >= 300L * 86400) { days++; ticks = 0; }
                    w.Byte(8); w.Int(days); w.Int((int)ticks);
                    break;
                }
            default:
                {
                    if (isNull) { if (Size == 0xFFFF) w.Long(-1); else w.UShort(0xFFFF); break; }
                    var b = Encoding.Unicode.GetBytes(Text(v));
                    if (Size == 0xFFFF)
                    {
                        w.Long(b.Length);
                        if (b.Length > 0) { w.Int(b.Length); w.Bytes(b); }
                        w.Int(0);
                    }
                    else { w.UShort(b.Length); w.Bytes(b); }
                    break;
                }
        }
    }
}
