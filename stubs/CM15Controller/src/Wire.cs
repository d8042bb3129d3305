// Stand-in for the CM15 controller's framing: messages, fragments and packets, laid out as the
// adapter (010 Protocol/Message, Fragment, Packet) writes and parses them. Little-endian throughout.
using System;
using System.Collections.Generic;
using System.IO;

namespace CM15Controller
{
    /// <summary>Message command bytes (010 Protocol/eCommandType).</summary>
    internal enum Cmd : byte
    {
        Version = 0, Device = 1, Repeat = 2, Login = 3, Session = 4, Query = 5, Response = 6, Noop = 7, Quit = 8
    }

    /// <summary>Packet operation (010 Protocol/eDo).</summary>
    internal enum Do : short
    {
        None, Write, Status, Read, Value, Empty
    }

    internal static class Wire
    {
        public const int FRAGMENT_HEADER = 12;
        public const int FRAGMENT_MAX = 4096;
        public const byte INTERFACE_ID = 0x21;

        /// <summary>CRC16 as the adapter checks it: reflected 0xA001, start 0xFFFF, no final xor.</summary>
        public static ushort Crc16(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }

        /// <summary>cmd | u16 len | data | u16 crc16 of all before it.</summary>
        public static byte[] Message(Cmd cmd, byte[] data)
        {
            data = data ?? new byte[0];
            var buf = new byte[5 + data.Length];
            buf[0] = (byte)cmd;
            BitConverter.GetBytes((ushort)data.Length).CopyTo(buf, 1);
            data.CopyTo(buf, 3);
            BitConverter.GetBytes(Crc16(buf, buf.Length - 2)).CopyTo(buf, buf.Length - 2);
            return buf;
        }

        /// <summary>Reads one whole message; null when the link closed. Throws on a CRC mismatch.</summary>
        public static byte[] ReadMessage(TlsConnection conn, out Cmd cmd)
        {
            cmd = Cmd.Noop;
            var head = new byte[3];
            if (!conn.ReadExactly(head, 3))
                return null;
            int len = BitConverter.ToUInt16(head, 1);
            var rest = new byte[len + 2];
            if (!conn.ReadExactly(rest, rest.Length))
                return null;
            var all = new byte[3 + len + 2];
            head.CopyTo(all, 0);
            rest.CopyTo(all, 3);
            if (BitConverter.ToUInt16(all, all.Length - 2) != Crc16(all, all.Length - 2))
                throw new InvalidDataException("message CRC16 mismatch");
            cmd = (Cmd)head[0];
            var data = new byte[len];
            Array.Copy(all, 3, data, 0, len);
            return data;
        }

        /// <summary>i16 DS | i16 DP | i16 Do | body | u16 crc16 of all before it.</summary>
        public static byte[] Packet(ushort ds, ushort dp, Do @do, byte[] body)
        {
            body = body ?? new byte[0];
            var buf = new byte[8 + body.Length];
            BitConverter.GetBytes(ds).CopyTo(buf, 0);
            BitConverter.GetBytes(dp).CopyTo(buf, 2);
            BitConverter.GetBytes((short)@do).CopyTo(buf, 4);
            body.CopyTo(buf, 6);
            BitConverter.GetBytes(Crc16(buf, buf.Length - 2)).CopyTo(buf, buf.Length - 2);
            return buf;
        }

        /// <summary>Splits a packet into fragments of at most 4084 data bytes, each a whole Response message.</summary>
        public static List<byte[]> Fragments(ushort requestId, byte devLogicalNo, byte[] packet)
        {
            const int maxData = FRAGMENT_MAX - FRAGMENT_HEADER;
            int count = (packet.Length + maxData - 1) / maxData;
            var list = new List<byte[]>();
            for (int i = 0; i < count; i++)
            {
                int size = Math.Min(maxData, packet.Length - i * maxData);
                var frag = FragmentHeader(FRAGMENT_HEADER + size, i, count, requestId, devLogicalNo, 0xFFFF);
                Array.Resize(ref frag, FRAGMENT_HEADER + size);
                Array.Copy(packet, i * maxData, frag, FRAGMENT_HEADER, size);
                list.Add(frag);
            }
            return list;
        }

        /// <summary>u16 size | u16 number | u16 count | u16 requestId | u8 interface | u8 devLogicalNo | u16 askingNo.</summary>
        public static byte[] FragmentHeader(int size, int number, int count, ushort requestId, byte devLogicalNo, ushort askingNo)
        {
            var h = new byte[FRAGMENT_HEADER];
            BitConverter.GetBytes((ushort)size).CopyTo(h, 0);
            BitConverter.GetBytes((ushort)number).CopyTo(h, 2);
            BitConverter.GetBytes((ushort)count).CopyTo(h, 4);
            BitConverter.GetBytes(requestId).CopyTo(h, 6);
            h[8] = INTERFACE_ID;
            h[9] = devLogicalNo;
            BitConverter.GetBytes(askingNo).CopyTo(h, 10);
            return h;
        }
    }

    /// <summary>One fragment of a client request.</summary>
    internal sealed class InFragment
    {
        public readonly int Number, Count;
        public readonly ushort RequestId;
        public readonly byte DevLogicalNo;
        public readonly byte[] Data;

        public InFragment(byte[] msg)
        {
            if (msg.Length < Wire.FRAGMENT_HEADER)
                throw new InvalidDataException("fragment shorter than its header");
            int size = BitConverter.ToUInt16(msg, 0);
            if (size < Wire.FRAGMENT_HEADER || size > msg.Length)
                throw new InvalidDataException("bad fragment size");
            Number = BitConverter.ToUInt16(msg, 2);
            Count = BitConverter.ToUInt16(msg, 4);
            RequestId = BitConverter.ToUInt16(msg, 6);
            DevLogicalNo = msg[9];
            Data = new byte[size - Wire.FRAGMENT_HEADER];
            Array.Copy(msg, Wire.FRAGMENT_HEADER, Data, 0, Data.Length);
        }
    }

    /// <summary>A whole client request packet.</summary>
    internal sealed class InPacket
    {
        public readonly ushort DS, DP;
        public readonly Do Do;
        public readonly byte[] Body;

        public InPacket(byte[] bytes)
        {
            if (bytes.Length < 8)
                throw new InvalidDataException("packet shorter than 8 bytes");
            if (BitConverter.ToUInt16(bytes, bytes.Length - 2) != Wire.Crc16(bytes, bytes.Length - 2))
                throw new InvalidDataException("packet CRC16 mismatch");
            DS = BitConverter.ToUInt16(bytes, 0);
            DP = BitConverter.ToUInt16(bytes, 2);
            Do = (Do)BitConverter.ToInt16(bytes, 4);
            Body = new byte[bytes.Length - 8];
            Array.Copy(bytes, 6, Body, 0, Body.Length);
        }
    }
}
