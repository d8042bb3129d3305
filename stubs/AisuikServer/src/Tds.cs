// Stand-in for SQL Server (the AISUiK database server of 004 Psi): the TDS data types and the
// response tokens the stand-in needs, written from the MS-TDS specification (sections 2.2.5 data
// types, 2.2.7 tokens). Only int/smallint/tinyint, bit, float, datetime, varchar and nvarchar.
using System;
using System.IO;
using System.Text;

namespace AisuikServer
{
    enum SqlKind { Int, Bit, Float, DateTime, VarChar, NVarChar }

    /// <summary>A column or parameter type as SQL Server declares it (e.g. varchar(20), smallint).</summary>
    class SqlType
    {
        public SqlKind Kind;
        public int Size;   // bytes for Int (1, 2, 4, 8); characters for VarChar/NVarChar

        public static SqlType Int = new SqlType { Kind = SqlKind.Int, Size = 4 };
        public static SqlType SmallInt = new SqlType { Kind = SqlKind.Int, Size = 2 };
        public static SqlType TinyInt = new SqlType { Kind = SqlKind.Int, Size = 1 };
        public static SqlType Bit = new SqlType { Kind = SqlKind.Bit, Size = 1 };
        public static SqlType Float = new SqlType { Kind = SqlKind.Float, Size = 8 };
        public static SqlType DateTime = new SqlType { Kind = SqlKind.DateTime, Size = 8 };
        public static SqlType VarChar(int n) { return new SqlType { Kind = SqlKind.VarChar, Size = n }; }
        public static SqlType NVarChar(int n) { return new SqlType { Kind = SqlKind.NVarChar, Size = n }; }
    }

    /// <summary>Builds a tabular-result message (packet type 0x04) token by token.</summary>
    class TdsWriter
    {
        // Cyrillic_General_CI_AS: LCID 0x0419, IgnoreCase | IgnoreWidth | IgnoreKana, SortId 0;
        // varchar values travel in its ANSI code page 1251.
        public static readonly byte[] Collation = { 0x19, 0x04, 0xD0, 0x00, 0x00 };
        public static readonly Encoding Ansi = Encoding.GetEncoding(1251);
        static readonly DateTime Day0 = new DateTime(1900, 1, 1);

        readonly MemoryStream ms = new MemoryStream();
        public byte[] ToArray() { return ms.ToArray(); }
        public bool IsEmpty { get { return ms.Length == 0; } }

        public void Byte(int b) { ms.WriteByte((byte)b); }
        public void UShort(int v) { Byte(v); Byte(v >> 8); }
        public void Long(int v) { UShort(v); UShort(v >> 16); }
        public void LongLong(long v) { Long((int)v); Long((int)(v >> 32)); }
        public void Bytes(byte[] b) { ms.Write(b, 0, b.Length); }
        public void BVarChar(string s) { s = s ?? ""; Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void USVarChar(string s) { s = s ?? ""; UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        /// <summary>Writes a token whose body starts with a USHORT length of the rest.</summary>
        void Sized(int token, Action<TdsWriter> body)
        {
            var inner = new TdsWriter();
            body(inner);
            var b = inner.ToArray();
            Byte(token); UShort(b.Length); Bytes(b);
        }

        public void EnvChange(int type, string newValue, string oldValue)
        {
            Sized(0xE3, w => { w.Byte(type); w.BVarChar(newValue); w.BVarChar(oldValue); });
        }

        /// <summary>ENVCHANGE with B_VARBYTE values: 7 = SQL collation, 18 = reset connection ack.</summary>
        public void EnvChangeBytes(int type, byte[] newValue, byte[] oldValue)
        {
            Sized(0xE3, w =>
            {
                w.Byte(type);
                w.Byte(newValue.Length); w.Bytes(newValue);
                w.Byte(oldValue.Length); w.Bytes(oldValue);
            });
        }

        public void LoginAck(string progName)
        {
            Sized(0xAD, w =>
            {
                w.Byte(1);                                   // SQL_TSQL
                w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
                w.BVarChar(progName);
                w.Bytes(new byte[] { 11, 0, 0x0C, 0x38 });   // 11.0.3128
            });
        }

        public void Error(int number, int state, int cls, string message, string procName, int line)
        {
            Sized(0xAA, w =>
            {
                w.Long(number); w.Byte(state); w.Byte(cls);
                w.USVarChar(message); w.BVarChar(Program.ServerName); w.BVarChar(procName);
                w.Long(line);
            });
        }

        public const int DONE_MORE = 0x01, DONE_ERROR = 0x02, DONE_COUNT = 0x10, DONE_ATTN = 0x20;
        public const int CMD_SELECT = 0xC1, CMD_EXECUTE = 0xE0;

        /// <summary>DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF); row count is 8 bytes since TDS 7.2.</summary>
        public void Done(int token, int status, int curCmd, long rowCount)
        {
            Byte(token); UShort(status); UShort(curCmd); LongLong(rowCount);
        }

        public void ReturnStatus(int value) { Byte(0x79); Long(value); }

        public void ColMetadata(Column[] cols)
        {
            Byte(0x81); UShort(cols.Length);
            foreach (var c in cols)
            {
                Long(0);                   // UserType
                UShort(c.Nullable ? 1 : 0); // Flags: fNullable
                // SQL Server describes an int NOT NULL column with the fixed-length types.
                if (c.Fixed) Byte(FixedInt(c.Type.Size)); else TypeInfo(c.Type);
                BVarChar(c.Name);
            }
        }

        public void Row(Column[] cols, object[] values)
        {
            Byte(0xD1);
            for (int i = 0; i < cols.Length; i++)
                if (cols[i].Fixed) { long n = Convert.ToInt64(values[i]); for (int k = 0; k < cols[i].Type.Size; k++) Byte((int)(n >> (8 * k))); }
                else Value(cols[i].Type, values[i]);
        }

        public void ReturnValue(int ordinal, string name, SqlType type, object value)
        {
            Byte(0xAC); UShort(ordinal); BVarChar(name);
            Byte(0x01);          // Status: output parameter
            Long(0); UShort(1);  // UserType, Flags (nullable)
            TypeInfo(type);
            Value(type, value);
        }

        static int FixedInt(int size) { return size == 1 ? 0x30 : size == 2 ? 0x34 : size == 4 ? 0x38 : 0x7F; } // INT1 INT2 INT4 INT8

        public void TypeInfo(SqlType t)
        {
            switch (t.Kind)
            {
                case SqlKind.Int: Byte(0x26); Byte(t.Size); break;      // INTN
                case SqlKind.Bit: Byte(0x68); Byte(1); break;           // BITN
                case SqlKind.Float: Byte(0x6D); Byte(8); break;         // FLTN
                case SqlKind.DateTime: Byte(0x6F); Byte(8); break;      // DATETIMN
                case SqlKind.VarChar: Byte(0xA7); UShort(t.Size); Bytes(Collation); break;      // BIGVARCHR
                case SqlKind.NVarChar: Byte(0xE7); UShort(t.Size * 2); Bytes(Collation); break; // NVARCHAR
            }
        }

        public void Value(SqlType t, object v)
        {
            if (v == null || v is DBNull)
            {
                if (t.Kind == SqlKind.VarChar || t.Kind == SqlKind.NVarChar) UShort(0xFFFF); else Byte(0);
                return;
            }
            switch (t.Kind)
            {
                case SqlKind.Int:
                    long n = Convert.ToInt64(v);
                    Byte(t.Size);
                    for (int i = 0; i < t.Size; i++) Byte((int)(n >> (8 * i)));
                    break;
                case SqlKind.Bit: Byte(1); Byte(Convert.ToBoolean(v) ? 1 : 0); break;
                case SqlKind.Float: Byte(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); break;
                case SqlKind.DateTime:
                    var d = Convert.ToDateTime(v);
                    Byte(8); Long((d.Date - Day0).Days);
                    Long((int)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond));
                    break;
                case SqlKind.VarChar:
                    var a = Ansi.GetBytes(Convert.ToString(v));
                    if (a.Length > t.Size) Array.Resize(ref a, t.Size);
                    UShort(a.Length); Bytes(a);
                    break;
                case SqlKind.NVarChar:
                    var s = Convert.ToString(v);
                    if (s.Length > t.Size) s = s.Substring(0, t.Size);
                    UShort(s.Length * 2); Bytes(Encoding.Unicode.GetBytes(s));
                    break;
            }
        }
    }

    class Column
    {
        public string Name; public SqlType Type; public bool Nullable = true;
        public Column(string name, SqlType type, bool nullable = true) { Name = name; Type = type; Nullable = nullable; }
        public bool Fixed { get { return !Nullable && Type.Kind == SqlKind.Int; } }
    }

    /// <summary>One parameter of an RPC request: name, flags, and the value decoded from TYPE_INFO.</summary>
    class RpcParam
    {
        public int Ordinal;
        public string Name;
        public bool Output;   // fByRefValue
        public bool Default;  // fDefaultValue
        public object Value;  // null for NULL
    }

    /// <summary>Reads the little-endian fields of a client message (SQL batch, RPC, LOGIN7).</summary>
    class TdsReader
    {
        static readonly DateTime Day0 = new DateTime(1900, 1, 1);
        readonly byte[] b; public int Pos;
        public TdsReader(byte[] data, int pos = 0) { b = data; Pos = pos; }
        public bool AtEnd { get { return Pos >= b.Length; } }

        public int Byte() { return b[Pos++]; }
        public int UShort() { int v = b[Pos] | b[Pos + 1] << 8; Pos += 2; return v; }
        public int Long() { int v = BitConverter.ToInt32(b, Pos); Pos += 4; return v; }
        public long LongLong() { long v = BitConverter.ToInt64(b, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var r = new byte[n]; Array.Copy(b, Pos, r, 0, n); Pos += n; return r; }
        public string Unicode(int chars) { var s = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return s; }

        /// <summary>Skips ALL_HEADERS (TDS 7.2+), which starts SQL batch and RPC messages.</summary>
        public void SkipAllHeaders() { int total = BitConverter.ToInt32(b, Pos); Pos += total; }

        /// <summary>Reads TYPE_INFO followed by the value; returns the value (null for NULL).</summary>
        public object TypedValue()
        {
            int type = Byte();
            switch (type)
            {
                case 0x1F: return null;                                      // NULLTYPE
                case 0x30: return (long)Byte();                              // INT1
                case 0x32: return Byte() != 0;                               // BIT
                case 0x34: return (long)(short)UShort();                     // INT2
                case 0x38: return (long)Long();                              // INT4
                case 0x7F: return LongLong();                                // INT8
                case 0x3E: { double d = BitConverter.ToDouble(b, Pos); Pos += 8; return d; } // FLT8
                case 0x3D: return DateTime8();                               // DATETIME
                case 0x26: case 0x68: case 0x6D: case 0x6F:                  // INTN BITN FLTN DATETIMN
                    {
                        Byte(); // max length
                        int len = Byte();
                        if (len == 0) return null;
                        if (type == 0x68) return Bytes(len)[0] != 0;
                        if (type == 0x6F) { if (len == 8) return DateTime8(); Pos += len; return Day0; }
                        if (type == 0x6D) { var f = Bytes(len); return len == 8 ? BitConverter.ToDouble(f, 0) : BitConverter.ToSingle(f, 0); }
                        long n = 0; var x = Bytes(len);
                        for (int i = len - 1; i >= 0; i--) n = (n << 8) | x[i];
                        if (len < 8) { int sh = 64 - 8 * len; if (len > 1) n = (n << sh) >> sh; }
                        return n;
                    }
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD: // var/char, nvar/nchar, var/binary
                    {
                        int max = UShort();
                        bool text = type != 0xA5 && type != 0xAD;
                        if (text) Bytes(5); // collation
                        byte[] data;
                        if (max == 0xFFFF) data = Plp();
                        else { int len = UShort(); data = len == 0xFFFF ? null : Bytes(len); }
                        if (data == null) return null;
                        if (!text) return data;
                        return (type == 0xE7 || type == 0xEF) ? Encoding.Unicode.GetString(data) : TdsWriter.Ansi.GetString(data);
                    }
                default:
                    throw new NotSupportedException(string.Format("TDS data type 0x{0:X2} is not handled by this stand-in", type));
            }
        }

        DateTime DateTime8()
        {
            int days = Long(); uint ticks = (uint)Long();
            return Day0.AddDays(days).AddTicks((long)(ticks * (double)TimeSpan.TicksPerSecond / 300));
        }

        /// <summary>Partially length-prefixed value (varchar(max) etc.): total length, then chunks ending with 0.</summary>
        byte[] Plp()
        {
            long total = LongLong();
            if (total == -1) return null;
            var ms = new MemoryStream();
            for (int n = Long(); n != 0; n = Long()) ms.Write(Bytes(n), 0, n);
            return ms.ToArray();
        }
    }
}
