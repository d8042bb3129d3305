using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.Logs.LoadProfile
{
    /// <summary>
    /// Packed sequential record, version 1; field order is the stored byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct LoadProfileRec_v1 : ILoadProfileRec
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(LoadProfileRec_v1));
                }
                return fSIZE;
            }
        }

        public const int PARAM_COUNT = 30;

        uint fGn; //Generation number
        uint fNi; // Number of the record
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        byte[] fiDTArray;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = PARAM_COUNT)]
        float[] fFloatParams;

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
        public float[] FloatParams { get { return fFloatParams; } set { fFloatParams = value; } }

        float Get(eLoadProfileParam p) { return fFloatParams == null ? 0 : fFloatParams[(int)p]; }

        public float Ia { get { return Get(eLoadProfileParam.Ia); } }
        public float Ib { get { return Get(eLoadProfileParam.Ib); } }
        public float Ic { get { return Get(eLoadProfileParam.Ic); } }
        public float Uab { get { return Get(eLoadProfileParam.Uab); } }
        public float Ubc { get { return Get(eLoadProfileParam.Ubc); } }
        public float Uca { get { return Get(eLoadProfileParam.Uca); } }
        public float Pa { get { return Get(eLoadProfileParam.Pa); } }
        public float Pb { get { return Get(eLoadProfileParam.Pb); } }
        public float Pc { get { return Get(eLoadProfileParam.Pc); } }
        public float P3ph { get { return Get(eLoadProfileParam.P3ph); } }
        public float Qa { get { return Get(eLoadProfileParam.Qa); } }
        public float Qb { get { return Get(eLoadProfileParam.Qb); } }
        public float Qc { get { return Get(eLoadProfileParam.Qc); } }
        public float Q3ph { get { return Get(eLoadProfileParam.Q3ph); } }
        public float Cos3ph { get { return Get(eLoadProfileParam.Cos3ph); } }
        public float Uab_ { get { return Get(eLoadProfileParam.Uab_); } }
        public float Ubc_ { get { return Get(eLoadProfileParam.Ubc_); } }
        public float Uca_ { get { return Get(eLoadProfileParam.Uca_); } }
        public float Pa_ { get { return Get(eLoadProfileParam.Pa_); } }
        public float Pb_ { get { return Get(eLoadProfileParam.Pb_); } }
        public float Pc_ { get { return Get(eLoadProfileParam.Pc_); } }
        public float P3ph_ { get { return Get(eLoadProfileParam.P3ph_); } }
        public float Qa_ { get { return Get(eLoadProfileParam.Qa_); } }
        public float Qb_ { get { return Get(eLoadProfileParam.Qb_); } }
        public float Qc_ { get { return Get(eLoadProfileParam.Qc_); } }
        public float Q3ph_ { get { return Get(eLoadProfileParam.Q3ph_); } }
        public float Cos3ph_ { get { return Get(eLoadProfileParam.Cos3ph_); } }
        public float Tpp { get { return Get(eLoadProfileParam.Tpp); } }
        public float Tr { get { return Get(eLoadProfileParam.Tr); } }
        public float Tpn { get { return Get(eLoadProfileParam.Tpn); } }
    }

}
