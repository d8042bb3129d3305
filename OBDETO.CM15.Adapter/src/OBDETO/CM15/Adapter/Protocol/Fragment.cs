/*
 * Parses a protocol fragment from a BytesStream, reading a header laid out like BitFragment
 * followed by data, and GetBytes writes the same layout for sending. CalcCount gives how many
 * fragments a payload of a given size needs at MAX_SIZE per fragment.
 */
using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Adapter.Protocol
{
	class Fragment
	{
		public const int MAX_SIZE = 4096;
		/// <summary>
		/// Cached by HEADER_SIZE on first use; 0 means not yet computed.
		/// </summary>
		static int _hdrSize;

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		struct BitFragment
		{
			UInt16 Size;
			UInt16 Number;
			UInt16 Count;
			UInt16 RequestId;
			byte InterfaceId;
			byte DeviceId;
			UInt16 AskingNo;
		}

		/// <summary>
		/// Explicit layout overlays the two bytes on Serial16bit, so on a little-endian machine
		/// InterfaceId is its low byte and DevLogicalNo its high byte.
		/// </summary>
		[StructLayout(LayoutKind.Explicit)]
		struct Identifier
		{
			[FieldOffset(0)]
			public byte InterfaceId;
			[FieldOffset(1)]
			public byte DevLogicalNo;
			[FieldOffset(0)]
			public UInt16 Serial16bit;

			public Identifier(UInt16 val)
			{
				InterfaceId = 0;
				DevLogicalNo = 0;
				Serial16bit = val;
			}

			public static implicit operator Identifier(UInt16 val)
			{
				return new Identifier(val);
			}
		}

		public static int HEADER_SIZE
		{
			get
			{
				// With Pack 1 the header is 12 bytes: five 16-bit fields and two single bytes.
				if (_hdrSize == 0) _hdrSize = Marshal.SizeOf(typeof(BitFragment));
				return _hdrSize;
			}
		}

		public static int MAX_DATA_SIZE
		{
			get { return MAX_SIZE - HEADER_SIZE; }
		}

		public readonly UInt16 Number;
		public readonly UInt16 Count;
		public readonly UInt16 RequestId;
		Identifier _identifier;
		public readonly UInt16 AskingNo;

		public Fragment(BytesStream frag)
		{
			// FRAGMENT HEADER ===================================
			var len = frag.WORD;
			// The length field counts the header too, so it must lie between 12 and 4096.
			if (len < HEADER_SIZE)
				throw new Exception("Fragment length is less than expected");
			if (len > MAX_SIZE)
				throw new Exception("The fragment exceeds the maximum size");
			Number = frag.WORD;
			Count = frag.WORD;
			RequestId = frag.WORD;

			_identifier.Serial16bit = frag.WORD;
			AskingNo = frag.WORD;

			// FRAGMENT DATA  =======================================

			BytesStream b = frag.Read(len - HEADER_SIZE);
            Data = b.Bytes;
		}

		public byte[] Data { get; private set; }
		public byte devLogicalNo { get { return _identifier.DevLogicalNo; } }
		public UInt16 Serial16bit { get { return _identifier.Serial16bit; } }

		public static BytesStream GetBytes(UInt16 number, UInt16 count, UInt16 requestId, byte devLogicalNo, byte[] data = null)
		{
			if (data == null)
				data = new byte[0];
			int len = HEADER_SIZE + data.Length;

			BytesStream s = new BytesStream(len);
			s.WORD = (UInt16)len;
			s.WORD = number;
			s.WORD = count;
			s.WORD = requestId;

			s.BYTE = 0x21;
			s.BYTE = (byte)devLogicalNo;
			// Writes -1 as the asking number, which reads back as 0xFFFF through a WORD read.
			s.INT16 = -1;

			s.Bytes = data;

			// Rewound so the caller reads the fragment from its start.
			s.Seek(0);

			return s;
		}

		public static int BitFragmentNumberFieldOffset = Marshal.OffsetOf(typeof(BitFragment), "Number").ToInt32();

		public static UInt16 CalcCount(int nSize)
		{
			// With 4084 data bytes per fragment, 8168 bytes give 2, 8169 give 3 and 0 gives 0.
			int maxData = MAX_SIZE - HEADER_SIZE;
			int i1 = nSize / maxData;
			int i2 = nSize % maxData == 0 ? 0 : 1;
			int n = i1 + i2;
			return (UInt16)n;
		}
	}
}
