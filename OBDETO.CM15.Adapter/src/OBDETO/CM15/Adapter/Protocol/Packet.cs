/*
 * Parses and builds a packet of three 16-bit header fields (data set, data point, operation), a
 * body, and a trailing CRC16 computed over every byte before it.
 */
using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Adapter.Protocol
{
	class Packet
	{
		public readonly short DS;
		public readonly short DP;
		public eDo Do;
		public readonly byte[] Body;

		/// <summary>
		/// 8 bytes, which counts the trailing CRC as part of the header size.
		/// </summary>
		public static Int32 HEADER_SIZE { get { return Marshal.SizeOf(typeof(BitPacket)); } }

		public Packet(BytesStream stream)
		{
			var packetLength = stream.Bytes.Length;

			if (packetLength < HEADER_SIZE)
			{
				throw new ApplicationException();
			}

			DS = stream.INT16;
			DP = stream.INT16;
            Do = (eDo)stream.INT16;
            // The body is everything between the 6-byte front fields and the 2-byte CRC.
            BytesStream b = stream.Read(packetLength - HEADER_SIZE);
            Body = b.Bytes;

			var crc = stream.WORD;
			// The CRC covers all bytes except the last two, and a mismatch throws.
			ushort crc2 = CRC.CalcCRC16(stream.Bytes, (ulong) (packetLength - 2));
			if (crc != crc2)
			{
				throw new ApplicationException();
			}
		}

		public static byte[] GetBytes(short ds, short dp, eDo @do, byte[] data)
		{
			// Null data gives an 8-byte packet with an empty body.
			var packetLength = HEADER_SIZE + (data ?? new byte[0]).Length;
			var stream = new BytesStream(packetLength);

			stream.INT16 = ds;
			stream.INT16 = dp;
			stream.INT16 = (short) @do;

			if (data != null) stream.Bytes = data;

			stream.WORD = CRC.CalcCRC16(stream.Bytes, (ulong)(packetLength - 2));

			return stream.Bytes;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		struct BitPacket
		{
			public Int16 DataSetId;
			public Int16 DataPointId;
			public Int16 Do;
			public UInt16 CRC16;
		}
	}
}
