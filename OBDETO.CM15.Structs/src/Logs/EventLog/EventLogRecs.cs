using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.Logs.EventLog
{
    /// <summary>
    /// Packed sequential record, version 1; field order is the stored byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct EventLogRec_v1 : IEventLogRec
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(EventLogRec_v1));
                }
                return fSIZE;
            }
        }

        uint fGn; //Generation number
        uint fNi; // Number of the record
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        byte[] fiDTArray;
        byte fEvent;
        byte fStSD; // bit 7: an oscillogram belongs to the event
        byte fNArc;
        byte fNumbF;
        byte fNZon;
        float fIa_max;
        float fIb_max;
        float fIc_max;
        float fIn_max;
        float fU1min;
        float fFmin;

        public int Version
        {
            get
            {
                return 1;
            }
        }

        public uint Gn { get { return fGn; } set { fGn = value; } }
        public uint Ni { get { return fNi; } set { fNi = value; } }
        public byte[] iDTArray { get { return fiDTArray; } set { fiDTArray = value; } }
        public byte Event { get { return fEvent; } set { fEvent = value; } }
        public bool HasOsc { get { return (fStSD & 0x80) != 0; } }
        [DataPoint(0, (int)eEventLogParam.StSD, eVT.u08, 1)] public byte StSD { get { return fStSD; } set { fStSD = value; } }
        [DataPoint(0, (int)eEventLogParam.NArc, eVT.u08, 1)] public byte NArc { get { return fNArc; } set { fNArc = value; } }
        [DataPoint(0, (int)eEventLogParam.NumbF, eVT.u08, 1)] public byte NumbF { get { return fNumbF; } set { fNumbF = value; } }
        [DataPoint(0, (int)eEventLogParam.NZon, eVT.u08, 1)] public byte NZon { get { return fNZon; } set { fNZon = value; } }
        [DataPoint(0, (int)eEventLogParam.Ia_max, eVT.f32, 1)] public float Ia_max { get { return fIa_max; } set { fIa_max = value; } }
        [DataPoint(0, (int)eEventLogParam.Ib_max, eVT.f32, 1)] public float Ib_max { get { return fIb_max; } set { fIb_max = value; } }
        [DataPoint(0, (int)eEventLogParam.Ic_max, eVT.f32, 1)] public float Ic_max { get { return fIc_max; } set { fIc_max = value; } }
        public float I2max { get { return Single.NaN; } }
        [DataPoint(0, (int)eEventLogParam.In_max, eVT.f32, 1)] public float In_max { get { return fIn_max; } set { fIn_max = value; } }
        public float U0max { get { return Single.NaN; } }
        public float U2max { get { return Single.NaN; } }
        public float U1max { get { return Single.NaN; } }
        public float Pmax { get { return Single.NaN; } }
        [DataPoint(0, (int)eEventLogParam.U1min, eVT.f32, 1)] public float U1min { get { return fU1min; } set { fU1min = value; } }
        [DataPoint(0, (int)eEventLogParam.Fmin, eVT.f32, 1)] public float Fmin { get { return fFmin; } set { fFmin = value; } }
        public float I1min { get { return Single.NaN; } }
        public float Fmax { get { return Single.NaN; } }
        public float An_max { get { return Single.NaN; } }
    }

    /// <summary>
    /// Packed sequential record, version 2; field order is the stored byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct EventLogRec_v2 : IEventLogRec
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(EventLogRec_v2));
                }
                return fSIZE;
            }
        }

        uint fGn; //Generation number
        uint fNi; // Number of the record
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        byte[] fiDTArray;
        byte fEvent;
        byte fStSD; // bit 7: an oscillogram belongs to the event
        byte fNArc;
        byte fNumbF;
        byte fNZon;
        float fIa_max;
        float fIb_max;
        float fIc_max;
        float fIn_max;
        float fU1min;
        float fFmin;
        float fI2max;
        float fU0max;
        float fU2max;
        float fU1max;
        float fPmax;
        float fFmax;

        public int Version
        {
            get
            {
                return 2;
            }
        }

        public uint Gn { get { return fGn; } set { fGn = value; } }
        public uint Ni { get { return fNi; } set { fNi = value; } }
        public byte[] iDTArray { get { return fiDTArray; } set { fiDTArray = value; } }
        public byte Event { get { return fEvent; } set { fEvent = value; } }
        public bool HasOsc { get { return (fStSD & 0x80) != 0; } }
        [DataPoint(0, (int)eEventLogParam.StSD, eVT.u08, 1)] public byte StSD { get { return fStSD; } set { fStSD = value; } }
        [DataPoint(0, (int)eEventLogParam.NArc, eVT.u08, 1)] public byte NArc { get { return fNArc; } set { fNArc = value; } }
        [DataPoint(0, (int)eEventLogParam.NumbF, eVT.u08, 1)] public byte NumbF { get { return fNumbF; } set { fNumbF = value; } }
        [DataPoint(0, (int)eEventLogParam.NZon, eVT.u08, 1)] public byte NZon { get { return fNZon; } set { fNZon = value; } }
        [DataPoint(0, (int)eEventLogParam.Ia_max, eVT.f32, 1)] public float Ia_max { get { return fIa_max; } set { fIa_max = value; } }
        [DataPoint(0, (int)eEventLogParam.Ib_max, eVT.f32, 1)] public float Ib_max { get { return fIb_max; } set { fIb_max = value; } }
        [DataPoint(0, (int)eEventLogParam.Ic_max, eVT.f32, 1)] public float Ic_max { get { return fIc_max; } set { fIc_max = value; } }
        [DataPoint(0, (int)eEventLogParam.I2max, eVT.f32, 2)] public float I2max { get { return fI2max; } set { fI2max = value; } }
        [DataPoint(0, (int)eEventLogParam.In_max, eVT.f32, 1)] public float In_max { get { return fIn_max; } set { fIn_max = value; } }
        [DataPoint(0, (int)eEventLogParam.U0max, eVT.f32, 2)] public float U0max { get { return fU0max; } set { fU0max = value; } }
        [DataPoint(0, (int)eEventLogParam.U2max, eVT.f32, 2)] public float U2max { get { return fU2max; } set { fU2max = value; } }
        [DataPoint(0, (int)eEventLogParam.U1max, eVT.f32, 2)] public float U1max { get { return fU1max; } set { fU1max = value; } }
        [DataPoint(0, (int)eEventLogParam.Pmax, eVT.f32, 2)] public float Pmax { get { return fPmax; } set { fPmax = value; } }
        [DataPoint(0, (int)eEventLogParam.U1min, eVT.f32, 1)] public float U1min { get { return fU1min; } set { fU1min = value; } }
        [DataPoint(0, (int)eEventLogParam.Fmin, eVT.f32, 1)] public float Fmin { get { return fFmin; } set { fFmin = value; } }
        public float I1min { get { return Single.NaN; } }
        [DataPoint(0, (int)eEventLogParam.Fmax, eVT.f32, 2)] public float Fmax { get { return fFmax; } set { fFmax = value; } }
        public float An_max { get { return Single.NaN; } }
    }

    /// <summary>
    /// Packed sequential record, version 3; field order is the stored byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct EventLogRec_v3 : IEventLogRec
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(EventLogRec_v3));
                }
                return fSIZE;
            }
        }

        uint fGn; //Generation number
        uint fNi; // Number of the record
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        byte[] fiDTArray;
        byte fEvent;
        byte fStSD; // bit 7: an oscillogram belongs to the event
        byte fNArc;
        byte fNumbF;
        byte fNZon;
        float fIa_max;
        float fIb_max;
        float fIc_max;
        float fIn_max;
        float fU1min;
        float fFmin;
        float fI2max;
        float fU0max;
        float fU2max;
        float fU1max;
        float fPmax;
        float fFmax;
        float fI1min;
        float fAn_max;

        public int Version
        {
            get
            {
                return 3;
            }
        }

        public uint Gn { get { return fGn; } set { fGn = value; } }
        public uint Ni { get { return fNi; } set { fNi = value; } }
        public byte[] iDTArray { get { return fiDTArray; } set { fiDTArray = value; } }
        public byte Event { get { return fEvent; } set { fEvent = value; } }
        public bool HasOsc { get { return (fStSD & 0x80) != 0; } }
        [DataPoint(0, (int)eEventLogParam.StSD, eVT.u08, 1)] public byte StSD { get { return fStSD; } set { fStSD = value; } }
        [DataPoint(0, (int)eEventLogParam.NArc, eVT.u08, 1)] public byte NArc { get { return fNArc; } set { fNArc = value; } }
        [DataPoint(0, (int)eEventLogParam.NumbF, eVT.u08, 1)] public byte NumbF { get { return fNumbF; } set { fNumbF = value; } }
        [DataPoint(0, (int)eEventLogParam.NZon, eVT.u08, 1)] public byte NZon { get { return fNZon; } set { fNZon = value; } }
        [DataPoint(0, (int)eEventLogParam.Ia_max, eVT.f32, 1)] public float Ia_max { get { return fIa_max; } set { fIa_max = value; } }
        [DataPoint(0, (int)eEventLogParam.Ib_max, eVT.f32, 1)] public float Ib_max { get { return fIb_max; } set { fIb_max = value; } }
        [DataPoint(0, (int)eEventLogParam.Ic_max, eVT.f32, 1)] public float Ic_max { get { return fIc_max; } set { fIc_max = value; } }
        [DataPoint(0, (int)eEventLogParam.I2max, eVT.f32, 2)] public float I2max { get { return fI2max; } set { fI2max = value; } }
        [DataPoint(0, (int)eEventLogParam.In_max, eVT.f32, 1)] public float In_max { get { return fIn_max; } set { fIn_max = value; } }
        [DataPoint(0, (int)eEventLogParam.U0max, eVT.f32, 2)] public float U0max { get { return fU0max; } set { fU0max = value; } }
        [DataPoint(0, (int)eEventLogParam.U2max, eVT.f32, 2)] public float U2max { get { return fU2max; } set { fU2max = value; } }
        [DataPoint(0, (int)eEventLogParam.U1max, eVT.f32, 2)] public float U1max { get { return fU1max; } set { fU1max = value; } }
        [DataPoint(0, (int)eEventLogParam.Pmax, eVT.f32, 2)] public float Pmax { get { return fPmax; } set { fPmax = value; } }
        [DataPoint(0, (int)eEventLogParam.U1min, eVT.f32, 1)] public float U1min { get { return fU1min; } set { fU1min = value; } }
        [DataPoint(0, (int)eEventLogParam.Fmin, eVT.f32, 1)] public float Fmin { get { return fFmin; } set { fFmin = value; } }
        [DataPoint(0, (int)eEventLogParam.I1min, eVT.f32, 3)] public float I1min { get { return fI1min; } set { fI1min = value; } }
        [DataPoint(0, (int)eEventLogParam.Fmax, eVT.f32, 2)] public float Fmax { get { return fFmax; } set { fFmax = value; } }
        [DataPoint(0, (int)eEventLogParam.An_max, eVT.f32, 3)] public float An_max { get { return fAn_max; } set { fAn_max = value; } }
    }

}
