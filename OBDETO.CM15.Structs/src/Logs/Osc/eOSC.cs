/*
 * Defines the record type codes and the packed byte layouts of oscillogram records. Every record
 * struct starts with the same header: a uint Gn, a ushort Ni and a ushort RecType, 8 bytes in all,
 * and RecType holds an eOscRecType code. Pack = 1 removes padding, so each struct's marshalled
 * size is simply the sum of its fields.
 */
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.Logs.Osc
{
    enum eOscRecType : int
    {
        /// <summary>
        /// Codes 1 to 5 follow in order from Preamble, and EndRec jumps to 255.
        /// </summary>
        Preamble = 1,
        MEdata,
        AuxData,
        SerialNum,
        SerialNum2,
        EndRec = 255,

        // names used by the oscillogram reader (009)
        HEADER = Preamble,
        STRUCTURE_OF_MEASUREMENTS = MEdata,
        AUXILIARY_DATA = AuxData,
        IDENTIFICATION_MEASUREMENT_BOARD_PART1 = SerialNum,
        IDENTIFICATION_MEASUREMENT_BOARD_PART2 = SerialNum2,
        END_CODES = EndRec
    }

    /// <summary>
    /// Eight one-byte fields make 8 bytes, the same size as the iDTArray fields below.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct DtTimeI
    {
        public byte YY;
        public byte MM;
        public byte DD;
        public byte hh;
        public byte mm;
        public byte ss;
        public byte msH;
        public byte msL;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct OscHead_v1
    {
        public uint Gn;
        public ushort Ni;
        public ushort RecType;
        /// <summary>
        /// ByValArray inlines SizeConst bytes, so this record is 22 bytes: the 8-byte header, 8
        /// iDTArray bytes, three single bytes and a 3-byte DataArray.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] iDTArray;
        public byte SamplingRate;
        public byte Frated;
        public byte EventLogCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] DataArray;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct OscME_v1
    {
        public const int SIZE_Measurment = 7;
        public uint Gn;
        public ushort Ni;
        public ushort RecType;
        /// <summary>
        /// Seven shorts take 14 bytes, and with the header that makes 22.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = SIZE_Measurment)]
        public short[] ME;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct OscAuxData_v1
    {
        public const int SIZE_Alarms = 14;
        public uint Gn;
        public ushort Ni;
        public ushort RecType;
        /// <summary>
        /// Fourteen alarm bytes plus the header make 22.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = SIZE_Alarms)]
        public byte[] Alarms;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct OscEnd_v1
    {
        public uint Gn;
        public ushort Ni;
        public ushort RecType;
        /// <summary>
        /// Four single bytes, an 8-byte iDTArray and a 2-byte DataArray follow the header, 22 bytes
        /// in all.
        /// </summary>
        public byte ELCode;
        public byte KU123;
        public byte KI123;
        public byte KI0;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] iDTArray;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] DataArray;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct OscIdentPart1_v1
    {
        public uint Gn;
        public ushort Ni;
        public ushort RecType;
        /// <summary>
        /// The serial is split over two records, 10 bytes here and 6 in part 2, for 16 bytes in
        /// total.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] Serial;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] RecBody;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct OscIdentPart2_v1
    {
        public uint Gn;
        public ushort Ni;
        public ushort RecType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] Serial;
        /// <summary>
        /// With the 6-byte serial, this 4-byte uint brings this record to 18 bytes.
        /// </summary>
        public uint GnEvent;
    };
}
