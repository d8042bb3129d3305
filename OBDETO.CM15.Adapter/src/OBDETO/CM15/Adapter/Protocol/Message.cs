/*
 * Frames and parses protocol messages laid out as a one-byte command, a two-byte data size, the
 * data, and a trailing two-byte checksum. The packed header struct is used only for its 5-byte
 * size.
 */
using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Adapter.Protocol
{
    internal class Message
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct MessageHeader
        {
            public byte CommandId;
            public UInt16 Size;
            public UInt16 CRC16;
        }

        public readonly eCommandType CommandId;

        public readonly BytesStream Data;

        public Message(BytesStream stream)
        {
            // A stream shorter than the 5-byte packed header is rejected before any field is read.
            if (stream.Length < Marshal.SizeOf(typeof(MessageHeader)))
            {
                throw new Exception();
            }

            this.CommandId = (eCommandType)stream.BYTE;
            UInt16 dataSize = stream.WORD;

            this.Data = stream.Read(dataSize);

            UInt16 crc16 = stream.WORD;
            // The checksum covers everything before it. With 4 data bytes it spans 4 + 5 - 2 = 7
            // bytes: the command, the size and the data, counted from the start of the stream's
            // bytes.
            if (crc16 != CRC.CalcCRC16(stream.Bytes, (UInt16)(dataSize + Marshal.SizeOf(typeof(MessageHeader)) - 2)))
            {
                throw new CRCException("CRC16 error");
            }

            // Rewinds the payload so callers read it from its first byte.
            this.Data.Seek(0);

            if (this.CommandId == eCommandType.Noop)
            {
            }
        }

        public static BytesStream GetBytes(eCommandType commandType, BytesStream availableDataStream)
        {
            Byte[] availableData = availableDataStream.Bytes;
            int totalMemoryNeeded = Marshal.SizeOf(typeof(MessageHeader)) + availableDataStream.Length;
            var stream = new BytesStream(totalMemoryNeeded);
            stream.BYTE = (byte)commandType;
            stream.WORD = (UInt16)availableData.Length;
            stream.Bytes = availableData;
            // Written last, over all bytes except its own two, matching what the constructor
            // checks.
            stream.WORD = CRC.CalcCRC16(stream.Bytes, (UInt16)(totalMemoryNeeded - 2));

            return stream;
        }

        public UInt16 GetProtocolVersion()
        {
            if ((byte)this.CommandId != 0x00)
            {
                throw new Exception("Command type must be 'Version'");
            }

            if (this.Data == null || this.Data.Length == 0)
            {
                throw new Exception("Can't get version. Empty data");
            }

            // The version is always the first word of the payload, regardless of earlier reads.
            this.Data.Seek(0);
            UInt16 version = this.Data.WORD;

            return version;
        }
    }
}
