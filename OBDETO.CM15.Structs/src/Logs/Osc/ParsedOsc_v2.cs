using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CYDENOR.Common;

namespace OBDETO.CM15.Structs.Logs.Osc
{
    /// <summary>
    /// Header of a version 2 oscillogram: the log record id, the sampling-rate index (0 3200 Hz,
    /// 1 1600, 2 800, 3 400), the rated frequency, the event code, the pre-fault duration in
    /// seconds and the counts of samples per channel and of auxiliary records.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct OscHead_v2
    {
        public uint Gn;
        public ushort Ni;
        public ushort RecType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] iDTArray;
        public byte SamplingRate;
        public byte Frated;
        public byte EventLogCode;
        public byte Reserved;
        public float PreF_Duration;
        public uint MeasRecCount;
        public uint AuxCount;

        public static int SIZE { get { return Marshal.SizeOf(typeof(OscHead_v2)); } }

        public LogRecId ToLogRecId()
        {
            return new LogRecId(Gn, Ni, iDTArray);
        }
    }

    /// <summary>
    /// End record of a version 2 oscillogram: event code, voltage and zero-sequence current
    /// scale factors and the event time.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct OscEnd_v2
    {
        public byte EL_Code;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Reserved;
        public float KU123;
        public float KI0;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] EV_Tim;

        public static int SIZE { get { return Marshal.SizeOf(typeof(OscEnd_v2)); } }
    }

    /// <summary>
    /// Alarm bytes that hold from sample Number on.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct OscAuxData_v2
    {
        public const int SIZE_Alarms = 18;
        public ushort Number;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = SIZE_Alarms)]
        public byte[] Alarms;

        public static int SIZE { get { return Marshal.SizeOf(typeof(OscAuxData_v2)); } }
    }

    /// <summary>
    /// Samples of one channel. Differential channels hold the sample-to-sample differences and
    /// are turned back into the signal by DiffDataRecovery.
    /// </summary>
    internal class OscMeChannel_v2
    {
        public bool IsDifferential;
        public short[] me_buf;
    }

    /// <summary>
    /// A version 2 oscillogram, parsed: OscHead_v2, OscIdent_v2, OscEnd_v2, then CHANNELS channel
    /// blocks (a type byte, 1 for differential samples, a spare byte and MeasRecCount Int16
    /// samples each) and AuxCount OscAuxData_v2 records.
    /// </summary>
    internal class ParsedOsc_v2
    {
        public const int CHANNELS = 10;

        public OscHead_v2 Head;
        public OscIdent_v2 Syst_info;
        public OscEnd_v2 End_Rec;
        public OscMeChannel_v2[] ME_Data;
        public OscAuxData_v2[] Aux_Data;

        public float PreF_Duration { get { return Head.PreF_Duration; } }
        public int MeasRecCount { get { return (int)Head.MeasRecCount; } }

        static readonly int[] SampleRates = { 3200, 1600, 800, 400 };

        /// <summary>
        /// Parses the first len bytes. With recoverDiff, differential channels are restored to
        /// signal samples. Data shorter than its header says throws.
        /// </summary>
        public static ParsedOsc_v2 Create(byte[] bytes, int len, bool recoverDiff)
        {
            int pos = 0;
            var res = new ParsedOsc_v2();
            res.Head = Read<OscHead_v2>(bytes, len, ref pos);
            res.Syst_info = Read<OscIdent_v2>(bytes, len, ref pos);
            res.End_Rec = Read<OscEnd_v2>(bytes, len, ref pos);

            int count = res.MeasRecCount;
            res.ME_Data = new OscMeChannel_v2[CHANNELS];
            for (int ch = 0; ch < CHANNELS; ch++)
            {
                Need(len, pos, 2 + count * 2);
                var channel = new OscMeChannel_v2 { IsDifferential = bytes[pos] == 1, me_buf = new short[count] };
                pos += 2;
                Buffer.BlockCopy(bytes, pos, channel.me_buf, 0, count * 2);
                pos += count * 2;
                res.ME_Data[ch] = channel;
            }

            res.Aux_Data = new OscAuxData_v2[res.Head.AuxCount];
            for (int i = 0; i < res.Aux_Data.Length; i++)
                res.Aux_Data[i] = Read<OscAuxData_v2>(bytes, len, ref pos);

            if (recoverDiff && count > 0)
            {
                if (res.Head.SamplingRate >= SampleRates.Length)
                    throw new Exception(Helper.Fill("Incorrect SampleReate index={0}", res.Head.SamplingRate));
                foreach (var channel in res.ME_Data)
                {
                    if (!channel.IsDifferential)
                        continue;
                    var recovery = new DiffDataRecovery(SampleRates[res.Head.SamplingRate], res.Head.Frated, 0);
                    channel.me_buf = recovery.Restore(channel.me_buf);
                    channel.IsDifferential = false;
                }
            }
            return res;
        }

        static void Need(int len, int pos, int size)
        {
            if (pos + size > len)
                throw new Exception(Helper.Fill("Not enough data len={0}, need {1}", len, pos + size));
        }

        static T Read<T>(byte[] bytes, int len, ref int pos) where T : struct
        {
            int size = Marshal.SizeOf(typeof(T));
            Need(len, pos, size);
            var buf = new byte[size];
            Array.Copy(bytes, pos, buf, 0, size);
            pos += size;
            return Helper.ByteArrayToStructure<T>(buf);
        }
    }
}
