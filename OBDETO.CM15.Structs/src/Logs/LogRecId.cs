using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.Logs
{
    /// <summary>
    /// Id of a log record: the leading 16 bytes every log record starts with (generation number,
    /// record number, date-time array, see ILogRec). It is also the request data of a log read,
    /// asking for the records after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct LogRecId
    {
        public const int SIZE = 16;

        public uint Gn;
        public uint Ni;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] iDTArray;

        public LogRecId(uint gn, uint ni, byte[] dtArray)
        {
            Gn = gn;
            Ni = ni;
            iDTArray = new byte[8];
            if (dtArray != null)
                Array.Copy(dtArray, iDTArray, Math.Min(dtArray.Length, iDTArray.Length));
        }

        /// <summary>
        /// No record read yet: all zero.
        /// </summary>
        public static readonly LogRecId EMPTY = new LogRecId(0, 0, null);

        public bool IsEmpty
        {
            get
            {
                if (Gn != 0 || Ni != 0)
                    return false;
                if (iDTArray != null)
                    foreach (var b in iDTArray)
                        if (b != 0)
                            return false;
                return true;
            }
        }

        /// <summary>
        /// Device time of the record (8 bytes YY from 2000, MM, DD, hh, mm, ss, msH, msL); null
        /// when no valid time is set.
        /// </summary>
        public DateTime? Time
        {
            get
            {
                var a = iDTArray;
                if (a == null || a.Length < 8 || a[1] < 1 || a[1] > 12 || a[2] < 1 || a[2] > DateTime.DaysInMonth(2000 + a[0], a[1])
                    || a[3] > 23 || a[4] > 59 || a[5] > 59)
                    return null;
                return new DateTime(2000 + a[0], a[1], a[2], a[3], a[4], a[5]).AddMilliseconds((a[6] << 8) | a[7]);
            }
        }

        public override string ToString()
        {
            return string.Format("Gn={0} Ni={1}", Gn, Ni);
        }
    }
}
