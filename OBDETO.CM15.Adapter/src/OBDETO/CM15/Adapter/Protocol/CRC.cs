using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Adapter.Protocol
{
    /// <summary>
    /// CRC16 of messages and packets. Reflected polynomial 0xA001 (0x8005), initial value 0xFFFF,
    /// no final xor (the Modbus CRC16); "123456789" gives 0x4B37. The result is written little-endian
    /// after the bytes it covers.
    /// </summary>
    internal static class CRC
    {
        private const UInt16 POLY = 0xA001;
        private const UInt16 INIT = 0xFFFF;

        private static readonly UInt16[] _table = BuildTable();

        private static UInt16[] BuildTable()
        {
            var table = new UInt16[256];
            for (int i = 0; i < 256; i++)
            {
                UInt16 crc = (UInt16)i;
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (UInt16)((crc >> 1) ^ POLY) : (UInt16)(crc >> 1);
                table[i] = crc;
            }
            return table;
        }

        /// <summary>
        /// CRC16 over the first <paramref name="length"/> bytes of data.
        /// </summary>
        public static UInt16 CalcCRC16(byte[] data, UInt64 length)
        {
            if (data == null || length > (UInt64)data.Length)
                throw new ArgumentOutOfRangeException(nameof(length));

            UInt16 crc = INIT;
            for (UInt64 i = 0; i < length; i++)
                crc = (UInt16)((crc >> 8) ^ _table[(crc ^ data[i]) & 0xFF]);
            return crc;
        }

        /// <summary>
        /// A CRC value split into its two bytes, low byte first as on the wire.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct u16v
        {
            [FieldOffset(0)]
            public UInt16 value;
            [FieldOffset(0)]
            public byte low;
            [FieldOffset(1)]
            public byte high;

            public u16v(UInt16 val)
            {
                low = 0;
                high = 0;
                value = val;
            }
        }
    }

    /// <summary>
    /// The CRC16 of a received message does not match its bytes.
    /// </summary>
    internal class CRCException : Exception
    {
        public CRCException(string message)
            : base(message)
        {
        }
    }
}
