/*
 * Unpacks a raw 32-bit word into six 2-bit fields, one per serial line, each read by masking and
 * shifting right; Data sets or returns the raw word unchanged.
 */
namespace OBDETO.RC5 {


internal class tagPortLines
{
	private uint _data;
	private const int szDTR = 2;
	private const int locDTR = 0;
	private const int maskDTR = 3;
	private const int szRTS = 2;
	private const int locRTS = 2;
	private const int maskRTS = 12;
	private const int szDSR = 2;
	private const int locDSR = 4;
	private const int maskDSR = 48;
	private const int szCTS = 2;
	private const int locCTS = 6;
	private const int maskCTS = 192;
	private const int szDCD = 2;
	private const int locDCD = 8;
	private const int maskDCD = 768;
	private const int szRI = 2;
	private const int locRI = 10;
	private const int maskRI = 3072;
	private const int szReserved = 1;
	private const int locReserved = 12;
	private const int maskReserved = 4096;

	private bool GetBool(uint mask, int loc)
	{
		return (uint)((_data & mask) >> loc) != 0U;
	}

	private uint GetDword(uint mask, int loc)
	{
		return (_data & mask) >> loc;
	}

	/// <summary>
	/// Example: Data = 29 (binary 011101) gives DTR 1, RTS 3 and DSR 1; bits from 12 upward are not
	/// read by any getter.
	/// </summary>
	public uint DTR { get => GetDword(3U, 0); }
	public uint RTS { get => GetDword(12U, 2); }
	public uint DSR { get => GetDword(48U, 4); }
	public uint CTS { get => GetDword(192U, 6); }
	public uint DCD { get => GetDword(768U, 8); }
	public uint RI { get => GetDword(3072U, 10); }
	public uint Data { get => _data; set => _data = value; }
}
}
