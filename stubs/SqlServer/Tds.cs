// Stand-in for SQL Server: a TDS server that hands each procedure call on to PostgreSQL; not a SQL Server. This file: the TDS wire format (reading requests, writing tokens, value conversions).
using System.Buffers.Binary;
using System.Globalization;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

/// <summary>A TYPE_INFO as read from a request, or made for a result column.</summary>
sealed class TypeInfo
{
    public byte Type;
    public int MaxLen;
    public byte Precision, Scale;
    public bool Fixed, Plp;
    public byte[] Raw;   // the TYPE_INFO bytes (echoed in RETURNVALUE, written in COLMETADATA)
    public Tvp Tvp;      // metadata of a table-valued parameter (0xF3)

    public static TypeInfo Make(params byte[] raw) => new TdsReader(raw).ReadTypeInfo();
}

/// <summary>A table-valued parameter: its type name, column types and rows.</summary>
sealed class Tvp
{
    public string Schema, TypeName;
    public List<TypeInfo> Columns = new();
    public List<bool> Defaulted = new();
    public List<object[]> Rows = new();
}

/// <summary>Reads the body of a request message.</summary>
sealed class TdsReader
{
    readonly byte[] buf;
    public int Pos;
    public TdsReader(byte[] data, int pos = 0) { buf = data; Pos = pos; }
    public bool AtEnd => Pos >= buf.Length;

    public byte Byte() => buf[Pos++];
    public ushort U16() { var v = BinaryPrimitives.ReadUInt16LittleEndian(buf.AsSpan(Pos)); Pos += 2; return v; }
    public int I32() { var v = BinaryPrimitives.ReadInt32LittleEndian(buf.AsSpan(Pos)); Pos += 4; return v; }
    public ulong U64() { var v = BinaryPrimitives.ReadUInt64LittleEndian(buf.AsSpan(Pos)); Pos += 8; return v; }
    public byte[] Bytes(int n) { var b = buf.AsSpan(Pos, n).ToArray(); Pos += n; return b; }
    public string Ucs2(int chars) { var s = Encoding.Unicode.GetString(buf, Pos, chars * 2); Pos += chars * 2; return s; }
    public string BVarChar() => Ucs2(Byte());
    public string UsVarChar() => Ucs2(U16());

    /// <summary>Skips ALL_HEADERS (batch, RPC and transaction manager requests start with it).</summary>
    public void SkipAllHeaders() { int start = Pos; int total = I32(); Pos = start + total; }

    public TypeInfo ReadTypeInfo()
    {
        int start = Pos;
        var t = new TypeInfo { Type = Byte() };
        switch (t.Type)
        {
            case 0x1F: t.Fixed = true; break;                                         // NULL
            case 0x30: case 0x32: t.Fixed = true; t.MaxLen = 1; break;                 // INT1, BIT
            case 0x34: t.Fixed = true; t.MaxLen = 2; break;                            // INT2
            case 0x38: case 0x3A: case 0x3B: case 0x7A: t.Fixed = true; t.MaxLen = 4; break;
            case 0x3C: case 0x3D: case 0x3E: case 0x7F: t.Fixed = true; t.MaxLen = 8; break;
            case 0x24: case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: t.MaxLen = Byte(); break;
            case 0x6A: case 0x6C: t.MaxLen = Byte(); t.Precision = Byte(); t.Scale = Byte(); break;
            case 0x28: break;                                                          // DATEN
            case 0x29: case 0x2A: case 0x2B: t.Scale = Byte(); break;                  // TIMEN, DATETIME2N, DATETIMEOFFSETN
            case 0xA5: case 0xAD: t.MaxLen = U16(); t.Plp = t.MaxLen == 0xFFFF; break;
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: t.MaxLen = U16(); t.Plp = t.MaxLen == 0xFFFF; Pos += 5; break;
            case 0x22: t.MaxLen = I32(); break;                                        // IMAGE
            case 0x23: case 0x63: t.MaxLen = I32(); Pos += 5; break;                   // TEXT, NTEXT
            case 0xF1: if (Byte() != 0) { BVarChar(); BVarChar(); UsVarChar(); } t.Plp = true; break; // XML
            case 0xF3: t.Tvp = ReadTvpMetadata(); break;
            default: throw new StandInException(8009, $"The SQL Server stand-in does not support TDS type 0x{t.Type:X2}.");
        }
        t.Raw = buf[start..Pos];
        return t;
    }

    Tvp ReadTvpMetadata()
    {
        BVarChar();                                   // database name
        var tvp = new Tvp { Schema = BVarChar(), TypeName = BVarChar() };
        int count = U16();
        if (count != 0xFFFF)
            for (int i = 0; i < count; i++)
            {
                I32();                                // user type
                int flags = U16();
                tvp.Columns.Add(ReadTypeInfo());
                BVarChar();                           // column name (empty)
                tvp.Defaulted.Add((flags & 0x0200) != 0);
            }
        while (true)                                  // optional ORDER_UNIQUE / COLUMN_ORDERING, then TVP_END
        {
            byte token = Byte();
            if (token == 0x00) break;
            int n = U16();
            Pos += token == 0x10 ? n * 3 : n * 2;
        }
        return tvp;
    }

    /// <summary>Reads one value of the given type as a .NET value (null for NULL).</summary>
    public object ReadValue(TypeInfo t)
    {
        if (t.Tvp != null)
        {
            var rows = new List<object[]>();
            while (Byte() == 0x01)
            {
                var row = new object[t.Tvp.Columns.Count];
                for (int i = 0; i < row.Length; i++)
                    if (!t.Tvp.Defaulted[i]) row[i] = ReadValue(t.Tvp.Columns[i]);
                rows.Add(row);
            }
            return new Tvp { Schema = t.Tvp.Schema, TypeName = t.Tvp.TypeName, Columns = t.Tvp.Columns, Defaulted = t.Tvp.Defaulted, Rows = rows };
        }
        if (t.Plp)
        {
            ulong total = U64();
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            for (int chunk = I32(); chunk != 0; chunk = I32()) ms.Write(Bytes(chunk));
            return Decode(t, ms.ToArray());
        }
        int len;
        if (t.Fixed) len = t.MaxLen;
        else switch (t.Type)
        {
            case 0xA5: case 0xA7: case 0xAD: case 0xAF: case 0xE7: case 0xEF:
                len = U16(); if (len == 0xFFFF) return null; break;
            case 0x22: case 0x23: case 0x63:
                len = I32(); if (len < 0) return null; break;
            default:
                len = Byte(); if (len == 0) return null; break;
        }
        return Decode(t, Bytes(len));
    }

    static object Decode(TypeInfo t, byte[] b)
    {
        switch (t.Type)
        {
            case 0x1F: return null;
            case 0x32: case 0x68: return b[0] != 0;
            case 0x30: case 0x34: case 0x38: case 0x7F: case 0x26:
                return b.Length switch
                {
                    1 => b[0],
                    2 => BinaryPrimitives.ReadInt16LittleEndian(b),
                    4 => BinaryPrimitives.ReadInt32LittleEndian(b),
                    _ => (object)BinaryPrimitives.ReadInt64LittleEndian(b),
                };
            case 0x3B: case 0x3E: case 0x6D:
                return b.Length == 4 ? BinaryPrimitives.ReadSingleLittleEndian(b) : BinaryPrimitives.ReadDoubleLittleEndian(b);
            case 0x3C: case 0x7A: case 0x6E:
                return b.Length == 4 ? BinaryPrimitives.ReadInt32LittleEndian(b) / 10000m
                    : (((long)BinaryPrimitives.ReadInt32LittleEndian(b) << 32) | BinaryPrimitives.ReadUInt32LittleEndian(b.AsSpan(4))) / 10000m;
            case 0x3A: case 0x3D: case 0x6F:
                if (b.Length == 4)
                    return Tds.Epoch1900.AddDays(BinaryPrimitives.ReadUInt16LittleEndian(b)).AddMinutes(BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(2)));
                uint ticks300 = BinaryPrimitives.ReadUInt32LittleEndian(b.AsSpan(4));
                return Tds.Epoch1900.AddDays(BinaryPrimitives.ReadInt32LittleEndian(b)).AddMilliseconds((long)(ticks300 / 0.3 + 0.5));
            case 0x6A: case 0x6C:
            {
                var mag = new BigInteger(b.AsSpan(1), isUnsigned: true);
                int scale = t.Scale;
                for (; scale > 28; scale--) mag /= 10;
                Span<byte> m = stackalloc byte[16];
                mag.TryWriteBytes(m, out _, isUnsigned: true);
                return new decimal(BinaryPrimitives.ReadInt32LittleEndian(m), BinaryPrimitives.ReadInt32LittleEndian(m[4..]),
                    BinaryPrimitives.ReadInt32LittleEndian(m[8..]), b[0] == 0, (byte)scale);
            }
            case 0x24: return new Guid(b);
            case 0x28: return DateTime.MinValue.AddDays(UInt(b, 0, 3));
            case 0x29: return TimeSpan.FromTicks(TimeTicks(b, 0, b.Length, t.Scale));
            case 0x2A:
                return DateTime.MinValue.AddDays(UInt(b, b.Length - 3, 3)).AddTicks(TimeTicks(b, 0, b.Length - 3, t.Scale));
            case 0x2B:
            {
                var utc = DateTime.MinValue.AddDays(UInt(b, b.Length - 5, 3)).AddTicks(TimeTicks(b, 0, b.Length - 5, t.Scale));
                var offset = TimeSpan.FromMinutes(BinaryPrimitives.ReadInt16LittleEndian(b.AsSpan(b.Length - 2)));
                return new DateTimeOffset(utc + offset, offset);
            }
            case 0xA7: case 0xAF: case 0x23: return Tds.Ansi.GetString(b);
            case 0xE7: case 0xEF: case 0x63: case 0xF1: return Encoding.Unicode.GetString(b);
            default: return b;                        // binary, varbinary, image
        }
    }

    static long UInt(byte[] b, int at, int n) { long v = 0; for (int i = n - 1; i >= 0; i--) v = (v << 8) | b[at + i]; return v; }
    static long TimeTicks(byte[] b, int at, int n, int scale) => UInt(b, at, n) * (long)Math.Pow(10, 7 - scale);
}

/// <summary>Builds a reply message and sends it in packets.</summary>
sealed class TdsWriter
{
    readonly MemoryStream ms = new();
    public int Length => (int)ms.Length;

    public void Byte(byte b) => ms.WriteByte(b);
    public void Bytes(ReadOnlySpan<byte> b) => ms.Write(b);
    public void U16(int v) { Span<byte> s = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(s, (ushort)v); ms.Write(s); }
    public void I32(int v) { Span<byte> s = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(s, v); ms.Write(s); }
    public void I64(long v) { Span<byte> s = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(s, v); ms.Write(s); }
    public void Ucs2(string s) => ms.Write(Encoding.Unicode.GetBytes(s));
    public void BVarChar(string s) { Byte((byte)s.Length); Ucs2(s); }
    public void UsVarChar(string s) { U16(s.Length); Ucs2(s); }
    public void Append(TdsWriter other) => other.ms.WriteTo(ms);

    public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
    {
        Byte(0xE3); U16(3 + newValue.Length + oldValue.Length);
        Byte(type); Byte((byte)newValue.Length); Bytes(newValue); Byte((byte)oldValue.Length); Bytes(oldValue);
    }

    public void EnvChangeString(byte type, string newValue, string oldValue)
    {
        Byte(0xE3); U16(3 + 2 * (newValue.Length + oldValue.Length));
        Byte(type); BVarChar(newValue); BVarChar(oldValue);
    }

    /// <summary>DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF).</summary>
    public void Done(byte token, int status, long count) { Byte(token); U16(status); U16(0); I64(count); }

    public void Error(int number, string message, string proc)
    {
        var body = new TdsWriter();
        body.I32(number); body.Byte(1); body.Byte(16);
        body.UsVarChar(message); body.BVarChar(""); body.BVarChar(proc.Length > 128 ? proc[..128] : proc); body.I32(1);
        Byte(0xAA); U16(body.Length); Append(body);
    }

    public void ColMetadata(IList<(string Name, TypeInfo Type)> columns)
    {
        Byte(0x81); U16(columns.Count);
        foreach (var (name, type) in columns) { I32(0); U16(0x0009); Bytes(type.Raw); BVarChar(name); }
    }

    public void ReturnValue(string name, TypeInfo type, object value)
    {
        Byte(0xAC); U16(0); BVarChar(name); Byte(0x01); I32(0); U16(0x0001); Bytes(type.Raw);
        var v = new TdsWriter();
        try { v.Value(type, value); }
        catch (Exception e) when (e is FormatException or InvalidCastException or OverflowException)
        {
            Console.Error.WriteLine($"output {name}: cannot convert '{value}' ({e.Message}); sending NULL");
            v = new TdsWriter(); v.Value(type, null);
        }
        Append(v);
    }

    /// <summary>Writes one value in the encoding of the given TYPE_INFO, converting it first.</summary>
    public void Value(TypeInfo t, object v)
    {
        if (v is DBNull) v = null;
        if (t.Plp)
        {
            if (v == null) { I64(-1); return; }
            var data = CharOrBinary(t, v);
            I64(data.Length);
            if (data.Length > 0) { I32(data.Length); Bytes(data); }
            I32(0);
            return;
        }
        switch (t.Type)
        {
            case 0xA5: case 0xA7: case 0xAD: case 0xAF: case 0xE7: case 0xEF:
            {
                if (v == null) { U16(0xFFFF); return; }
                var data = CharOrBinary(t, v);
                int n = Math.Min(data.Length, t.MaxLen);
                U16(n); Bytes(data.AsSpan(0, n));
                return;
            }
        }
        if (v == null) { Byte(0); return; }
        switch (t.Type)
        {
            case 0x26:
            {
                long n = Conv.ToInt64(v);
                Byte((byte)t.MaxLen);
                switch (t.MaxLen)
                {
                    case 1: Byte(checked((byte)n)); break;
                    case 2: U16(checked((short)n)); break;
                    case 4: I32(checked((int)n)); break;
                    default: I64(n); break;
                }
                return;
            }
            case 0x68: Byte(1); Byte(Conv.ToBool(v) ? (byte)1 : (byte)0); return;
            case 0x6D:
                Byte((byte)t.MaxLen);
                if (t.MaxLen == 4) I32(BitConverter.SingleToInt32Bits((float)Conv.ToDouble(v)));
                else I64(BitConverter.DoubleToInt64Bits(Conv.ToDouble(v)));
                return;
            case 0x6E:
            {
                long money = (long)Math.Round(Conv.ToDecimal(v) * 10000m);
                Byte((byte)t.MaxLen);
                if (t.MaxLen == 4) I32(checked((int)money)); else { I32((int)(money >> 32)); I32((int)money); }
                return;
            }
            case 0x6F:
            {
                var d = Conv.ToDateTime(v);
                Byte((byte)t.MaxLen);
                if (t.MaxLen == 4)
                {
                    var minutes = (long)Math.Round((d - Tds.Epoch1900).TotalMinutes);
                    U16((int)(minutes / 1440)); U16((int)(minutes % 1440));
                    return;
                }
                long ms = (long)Math.Round((d - Tds.Epoch1900).TotalMilliseconds);
                long days = (long)Math.Floor(ms / 86400000.0);
                long ticks = (long)Math.Round((ms - days * 86400000) * 0.3);
                if (ticks >= 300L * 86400) { days++; ticks = 0; }
                I32((int)days); I32((int)ticks);
                return;
            }
            case 0x6A: case 0x6C:
            {
                var d = Math.Round(Conv.ToDecimal(v), Math.Min((int)t.Scale, 28), MidpointRounding.AwayFromZero);
                int[] bits = decimal.GetBits(d);
                var mag = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
                mag *= BigInteger.Pow(10, t.Scale - ((bits[3] >> 16) & 0xFF));
                Span<byte> m = stackalloc byte[16];
                if (!mag.TryWriteBytes(m, out _, isUnsigned: true)) throw new OverflowException("decimal value too large");
                Byte(17); Byte(bits[3] < 0 ? (byte)0 : (byte)1); Bytes(m);
                return;
            }
            case 0x24: Byte(16); Bytes((v is Guid g ? g : Guid.Parse(Conv.ToText(v))).ToByteArray()); return;
            case 0x28: Byte(3); UInt(Conv.ToDateTime(v).Date.Ticks / TimeSpan.TicksPerDay, 3); return;
            case 0x29:
            {
                var ts = v is TimeSpan span ? span : v is TimeOnly to ? to.ToTimeSpan() : Conv.ToDateTime(v).TimeOfDay;
                int n = TimeLength(t.Scale);
                Byte((byte)n); UInt(ts.Ticks / (long)Math.Pow(10, 7 - t.Scale), n);
                return;
            }
            case 0x2A: case 0x2B:
            {
                var dto = v is DateTimeOffset o ? o : new DateTimeOffset(DateTime.SpecifyKind(Conv.ToDateTime(v), DateTimeKind.Unspecified), TimeSpan.Zero);
                var utc = t.Type == 0x2B ? dto.UtcDateTime : dto.DateTime;
                int n = TimeLength(t.Scale);
                Byte((byte)(n + (t.Type == 0x2B ? 5 : 3)));
                UInt(utc.TimeOfDay.Ticks / (long)Math.Pow(10, 7 - t.Scale), n);
                UInt(utc.Date.Ticks / TimeSpan.TicksPerDay, 3);
                if (t.Type == 0x2B) U16((short)dto.Offset.TotalMinutes);
                return;
            }
            default: throw new StandInException(8009, $"The SQL Server stand-in cannot send values of TDS type 0x{t.Type:X2}.");
        }
    }

    static int TimeLength(int scale) => scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
    void UInt(long v, int n) { for (int i = 0; i < n; i++) Byte((byte)(v >> (8 * i))); }

    static byte[] CharOrBinary(TypeInfo t, object v) => t.Type switch
    {
        0xA5 or 0xAD or 0x22 => v as byte[] ?? Encoding.UTF8.GetBytes(Conv.ToText(v)),
        0xA7 or 0xAF or 0x23 => Tds.Ansi.GetBytes(Conv.ToText(v)),
        _ => Encoding.Unicode.GetBytes(Conv.ToText(v)),
    };

    /// <summary>Sends the message as reply packets (type 0x04), each packet in one Write.</summary>
    public async Task SendAsync(Stream stream, int packetSize, byte type = 0x04)
    {
        var data = ms.GetBuffer().AsMemory(0, (int)ms.Length);
        int room = packetSize - 8, offset = 0;
        byte packetId = 1;
        var packet = new byte[packetSize];
        do
        {
            int n = Math.Min(room, data.Length - offset);
            bool last = offset + n >= data.Length;
            packet[0] = type; packet[1] = last ? (byte)1 : (byte)0;
            BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(2), (ushort)(n + 8));
            packet[4] = 0; packet[5] = 51; packet[6] = packetId++; packet[7] = 0;
            data.Slice(offset, n).CopyTo(packet.AsMemory(8));
            await stream.WriteAsync(packet.AsMemory(0, n + 8));
            offset += n;
        } while (offset < data.Length);
    }
}

static class Tds
{
    public static readonly DateTime Epoch1900 = new(1900, 1, 1);
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };  // Latin1_General, LCID 0x0409, code page 1252
    public static readonly Encoding Ansi = CodePagesEncodingProvider.Instance.GetEncoding(1252);

    // Result column types
    public static readonly TypeInfo Int2 = TypeInfo.Make(0x26, 2), Int4 = TypeInfo.Make(0x26, 4), Int8 = TypeInfo.Make(0x26, 8);
    public static readonly TypeInfo Bit = TypeInfo.Make(0x68, 1), Float8 = TypeInfo.Make(0x6D, 8), Float4 = TypeInfo.Make(0x6D, 4);
    public static readonly TypeInfo DateTimeN = TypeInfo.Make(0x6F, 8), DateTime2N = TypeInfo.Make(0x2A, 7), DateN = TypeInfo.Make(0x28);
    public static readonly TypeInfo TimeN = TypeInfo.Make(0x29, 7), GuidN = TypeInfo.Make(0x24, 16), VarBinaryMax = TypeInfo.Make(0xA5, 0xFF, 0xFF);
    public static readonly TypeInfo NVarChar4000 = TypeInfo.Make(0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34);
    public static readonly TypeInfo NVarCharMax = TypeInfo.Make(0xE7, 0xFF, 0xFF, 0x09, 0x04, 0xD0, 0x00, 0x34);
    public static TypeInfo DecimalN(int scale) => TypeInfo.Make(0x6A, 17, 38, (byte)scale);
}

/// <summary>An error that goes back to the client as an ERROR token.</summary>
sealed class StandInException(int number, string message) : Exception(message)
{
    public int Number { get; } = number;
}

/// <summary>Value conversions in SQL Server's manner (used both towards PostgreSQL and towards the client).</summary>
static class Conv
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public static long ToInt64(object v) => v switch
    {
        bool b => b ? 1 : 0,
        string s => string.IsNullOrWhiteSpace(s) ? 0 : (long)decimal.Truncate(decimal.Parse(s.Trim(), NumberStyles.Float, Inv)),
        decimal d => (long)decimal.Truncate(d),
        double d => checked((long)Math.Truncate(d)),
        float f => checked((long)Math.Truncate(f)),
        _ => Convert.ToInt64(v, Inv),
    };

    public static decimal ToDecimal(object v) => v switch
    {
        bool b => b ? 1 : 0,
        string s => string.IsNullOrWhiteSpace(s) ? 0 : decimal.Parse(s.Trim(), NumberStyles.Float, Inv),
        _ => Convert.ToDecimal(v, Inv),
    };

    public static double ToDouble(object v) => v switch
    {
        bool b => b ? 1 : 0,
        string s => string.IsNullOrWhiteSpace(s) ? 0 : double.Parse(s.Trim(), NumberStyles.Float, Inv),
        _ => Convert.ToDouble(v, Inv),
    };

    public static bool ToBool(object v) => v switch
    {
        bool b => b,
        string s when s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) => true,
        string s when s.Trim().Equals("false", StringComparison.OrdinalIgnoreCase) => false,
        _ => ToDecimal(v) != 0,
    };

    public static DateTime ToDateTime(object v) => v switch
    {
        DateTime d => d.Kind == DateTimeKind.Utc ? d.ToLocalTime() : d,
        DateTimeOffset o => o.DateTime,
        DateOnly d => d.ToDateTime(TimeOnly.MinValue),
        string s => string.IsNullOrWhiteSpace(s) ? Tds.Epoch1900 : System.DateTime.Parse(s.Trim(), Inv),
        _ => Convert.ToDateTime(v, Inv),
    };

    public static string ToText(object v) => v switch
    {
        string s => s,
        DateTime d => ToDateTime(d).ToString("yyyy-MM-dd HH:mm:ss", Inv),
        DateOnly d => d.ToString("yyyy-MM-dd", Inv),
        DateTimeOffset o => o.ToString("yyyy-MM-dd HH:mm:ss zzz", Inv),
        bool b => b ? "1" : "0",
        byte[] b => "0x" + Convert.ToHexString(b),
        IFormattable f => f.ToString(null, Inv),
        _ => v.ToString(),
    };
}
