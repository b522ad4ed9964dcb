// Part of the SQL Server stand-in (stubs/SqlServer): TDS token writing and RPC parameter reading.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SqlServerStub
{
    /// <summary>A result column as TDS describes it: INTN, FLTN, DECIMALN, DATETIMN, varchar, nvarchar or varbinary.</summary>
    public class Column
    {
        public string Name;
        public byte Type;      // TDS type: 0x26, 0x6D, 0x6A, 0x6F, 0xA7, 0xE7, 0xA5
        public int Length;     // max length in bytes; 0xFFFF for (max)
        public byte Precision, Scale;
    }

    public class TdsWriter
    {
        // Chinese_PRC_CI_AS: LCID 0x0804, case-insensitive, code page 936
        public static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };
        public static readonly Encoding Ansi = Encoding.GetEncoding(936);
        readonly MemoryStream buffer = new MemoryStream();

        public int Length { get { return (int)buffer.Length; } }
        public byte[] ToArray() { return buffer.ToArray(); }
        public void Byte(int b) { buffer.WriteByte((byte)b); }
        public void Bytes(byte[] b) { buffer.Write(b, 0, b.Length); }
        public void UShort(int v) { Bytes(BitConverter.GetBytes((ushort)v)); }
        public void UShortBE(int v) { Byte(v >> 8); Byte(v); }
        public void Int(int v) { Bytes(BitConverter.GetBytes(v)); }
        public void Long(long v) { Bytes(BitConverter.GetBytes(v)); }
        public void BVarChar(string s) { Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void USVarChar(string s) { UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        public void EnvChange(int type, byte[] newValue, byte[] oldValue, bool unicode = false)
        {
            int div = unicode ? 2 : 1;
            Byte(0xE3);
            UShort(3 + newValue.Length + oldValue.Length);
            Byte(type);
            Byte(newValue.Length / div);
            Bytes(newValue);
            Byte(oldValue.Length / div);
            Bytes(oldValue);
        }

        public void Done(byte token, int status, long count, int command = 0xC1)
        {
            Byte(token);
            UShort(status);
            UShort(command); // 0xC1 select: the client ignores its count unless rows were described
            Long(count);
        }

        public void Error(int number, string message)
        {
            var e = new TdsWriter();
            e.Int(number);
            e.Byte(1);
            e.Byte(16);
            e.USVarChar(message);
            e.BVarChar("SqlServerStub");
            e.BVarChar("");
            e.Int(1);
            Byte(0xAA);
            UShort(e.Length);
            Bytes(e.ToArray());
        }

        public void ColumnMetadata(List<Column> columns)
        {
            Byte(0x81);
            UShort(columns.Count);
            foreach (Column c in columns)
            {
                Int(0);
                // Every column is described as nullable, even a primary key, unlike SQL Server,
                // which flags columns that do not allow NULL.
                UShort(0x0009); // nullable, updatable unknown
                Byte(c.Type);
                switch (c.Type)
                {
                    case 0xA7:
                    case 0xE7:
                        UShort(c.Length);
                        // Every text column gets the same fixed collation, and varchar data is
                        // always encoded with code page 936. SQL Server sends each column's own
                        // collation instead.
                        Bytes(Collation);
                        break;
                    case 0xA5:
                        UShort(c.Length);
                        break;
                    case 0x6A:
                        Byte(17);
                        Byte(c.Precision);
                        Byte(c.Scale);
                        break;
                    default:
                        Byte(c.Length);
                        break;
                }
                BVarChar(c.Name);
            }
        }

        public void Row(List<Column> columns, object[] values)
        {
            Byte(0xD1);
            for (int i = 0; i < columns.Count; i++) Value(columns[i], values[i]);
        }

        void Value(Column c, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (c.Type)
            {
                case 0x26:
                    if (isNull) { Byte(0); return; }
                    Byte(c.Length);
                    if (c.Length == 8) Long(Convert.ToInt64(v)); else Int(Convert.ToInt32(v));
                    return;
                case 0x6D:
                    if (isNull) { Byte(0); return; }
                    Byte(8);
                    Bytes(BitConverter.GetBytes(Convert.ToDouble(v)));
                    return;
                case 0x6F:
                    if (isNull) { Byte(0); return; }
                    DateTime d = (DateTime)v;
                    Byte(8);
                    Int((d.Date - new DateTime(1900, 1, 1)).Days);
                    Int((int)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                    return;
                case 0x6A:
                    if (isNull) { Byte(0); return; }
                    decimal m = Math.Round(Convert.ToDecimal(v), c.Scale);
                    for (int s = 0; s < c.Scale; s++) m *= 10;
                    Byte(17);
                    Byte(m < 0 ? 0 : 1);
                    int[] bits = decimal.GetBits(Math.Abs(Decimal.Truncate(m)));
                    Int(bits[0]); Int(bits[1]); Int(bits[2]); Int(0);
                    return;
                default:
                    byte[] data = isNull ? null
                        : v is byte[] ? (byte[])v
                        : (c.Type == 0xE7 ? Encoding.Unicode : Ansi).GetBytes(Convert.ToString(v));
                    if (c.Length != 0xFFFF)
                    {
                        UShort(isNull ? 0xFFFF : data.Length);
                        if (!isNull) Bytes(data);
                        return;
                    }
                    if (isNull) { Long(-1); return; }
                    Long(data.Length);
                    if (data.Length > 0) { Int(data.Length); Bytes(data); }
                    Int(0);
                    return;
            }
        }
    }

    /// <summary>Reads the RPC request: names and typed values of the parameters.</summary>
    public class TdsReader
    {
        readonly byte[] data;
        int pos;

        public TdsReader(byte[] data, int pos)
        {
            this.data = data;
            this.pos = pos;
        }

        public bool End { get { return pos >= data.Length; } }
        public int Byte() { return data[pos++]; }
        public int UShort() { pos += 2; return BitConverter.ToUInt16(data, pos - 2); }
        byte[] Take(int n) { var b = new byte[n]; Buffer.BlockCopy(data, pos, b, 0, n); pos += n; return b; }
        public string Unicode(int chars) { return Encoding.Unicode.GetString(Take(chars * 2)); }

        public object TypedValue()
        {
            int type = Byte();
            int len;
            switch (type)
            {
                case 0x26: // INTN
                case 0x68: // BITN
                    Byte();
                    len = Byte();
                    if (len == 0) return null;
                    byte[] n = Take(len);
                    return len == 1 ? n[0] : len == 2 ? BitConverter.ToInt16(n, 0) : len == 4 ? BitConverter.ToInt32(n, 0) : BitConverter.ToInt64(n, 0);
                case 0x6D: // FLTN
                    Byte();
                    len = Byte();
                    if (len == 0) return null;
                    return len == 4 ? BitConverter.ToSingle(Take(4), 0) : BitConverter.ToDouble(Take(8), 0);
                case 0x6F: // DATETIMN
                    Byte();
                    len = Byte();
                    if (len == 0) return null;
                    if (len == 4)
                    {
                        int days = UShort(), minutes = UShort();
                        return new DateTime(1900, 1, 1).AddDays(days).AddMinutes(minutes);
                    }
                    byte[] dt = Take(8);
                    return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(dt, 0))
                        .AddMilliseconds(Math.Round(BitConverter.ToUInt32(dt, 4) / 0.3));
                case 0x6A: // DECIMALN
                case 0x6C: // NUMERICN
                    Byte();
                    Byte();
                    int scale = Byte();
                    len = Byte();
                    if (len == 0) return null;
                    int sign = Byte();
                    byte[] mag = new byte[16];
                    Buffer.BlockCopy(Take(len - 1), 0, mag, 0, len - 1);
                    var value = new decimal(BitConverter.ToInt32(mag, 0), BitConverter.ToInt32(mag, 4), BitConverter.ToInt32(mag, 8), sign == 0, (byte)scale);
                    return value;
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: // (n)varchar, (n)char
                case 0xA5: case 0xAD: // varbinary, binary
                    int max = UShort();
                    bool text = type != 0xA5 && type != 0xAD;
                    if (text) Take(5);
                    byte[] bytes;
                    if (max == 0xFFFF)
                    {
                        long total = BitConverter.ToInt64(Take(8), 0);
                        if (total == -1) return null;
                        var plp = new MemoryStream();
                        int chunk;
                        while ((chunk = BitConverter.ToInt32(Take(4), 0)) != 0) plp.Write(Take(chunk), 0, chunk);
                        bytes = plp.ToArray();
                    }
                    else
                    {
                        len = UShort();
                        if (len == 0xFFFF) return null;
                        bytes = Take(len);
                    }
                    if (!text) return bytes;
                    return (type == 0xE7 || type == 0xEF ? Encoding.Unicode : TdsWriter.Ansi).GetString(bytes);
                default:
                    // Parameters of any other type, such as uniqueidentifier or datetime2, fail
                    // here, although SQL Server accepts them.
                    throw new NotSupportedException("TDS type 0x" + type.ToString("X2") + " is not supported by the stand-in");
            }
        }
    }
}
