using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.Logs.EnergyMeterLog
{
    /// <summary>
    /// Packed sequential record, version 1; field order is the stored byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct EnergyMeterLogRec_v1 : IEnergyMeterLogRec
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(EnergyMeterLogRec_v1));
                }
                return fSIZE;
            }
        }

        uint fGn; //Generation number
        uint fNi; // Number of the record
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        byte[] fiDTArray;
        int fWp;
        int fWq;
        int fWpM;
        int fWqM;
        float fPa;
        float fQa;
        float fPb;
        float fQb;
        float fPc;
        float fQc;
        float fPaM;
        float fQaM;
        float fPbM;
        float fQbM;
        float fPcM;
        float fQcM;
        ushort fCurTariff;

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
        [DataPoint(0, (int)eEnergyMeterLogParam.Wp, eVT.i32, 1)] public int Wp { get { return fWp; } set { fWp = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Wq, eVT.i32, 1)] public int Wq { get { return fWq; } set { fWq = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.WpM, eVT.i32, 1)] public int WpM { get { return fWpM; } set { fWpM = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.WqM, eVT.i32, 1)] public int WqM { get { return fWqM; } set { fWqM = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Pa, eVT.f32, 1)] public float Pa { get { return fPa; } set { fPa = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Qa, eVT.f32, 1)] public float Qa { get { return fQa; } set { fQa = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Pb, eVT.f32, 1)] public float Pb { get { return fPb; } set { fPb = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Qb, eVT.f32, 1)] public float Qb { get { return fQb; } set { fQb = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Pc, eVT.f32, 1)] public float Pc { get { return fPc; } set { fPc = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Qc, eVT.f32, 1)] public float Qc { get { return fQc; } set { fQc = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.PaM, eVT.f32, 1)] public float PaM { get { return fPaM; } set { fPaM = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.QaM, eVT.f32, 1)] public float QaM { get { return fQaM; } set { fQaM = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.PbM, eVT.f32, 1)] public float PbM { get { return fPbM; } set { fPbM = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.QbM, eVT.f32, 1)] public float QbM { get { return fQbM; } set { fQbM = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.PcM, eVT.f32, 1)] public float PcM { get { return fPcM; } set { fPcM = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.QcM, eVT.f32, 1)] public float QcM { get { return fQcM; } set { fQcM = value; } }
        // v1 records hold no per-tariff energies
        public int Wp1 { get { return Int32.MinValue; } }
        public int Wp1M { get { return Int32.MinValue; } }
        public int Wq1 { get { return Int32.MinValue; } }
        public int Wq1M { get { return Int32.MinValue; } }
        public int Wp2 { get { return Int32.MinValue; } }
        public int Wp2M { get { return Int32.MinValue; } }
        public int Wq2 { get { return Int32.MinValue; } }
        public int Wq2M { get { return Int32.MinValue; } }
        public int Wp3 { get { return Int32.MinValue; } }
        public int Wp3M { get { return Int32.MinValue; } }
        public int Wq3 { get { return Int32.MinValue; } }
        public int Wq3M { get { return Int32.MinValue; } }
        public int Wp4 { get { return Int32.MinValue; } }
        public int Wp4M { get { return Int32.MinValue; } }
        public int Wq4 { get { return Int32.MinValue; } }
        public int Wq4M { get { return Int32.MinValue; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.CurTariff, eVT.u16, 1)] public ushort CurTariff { get { return fCurTariff; } set { fCurTariff = value; } }
    }

    /// <summary>
    /// Packed sequential record, version 2; field order is the stored byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct EnergyMeterLogRec_v2 : IEnergyMeterLogRec
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(EnergyMeterLogRec_v2));
                }
                return fSIZE;
            }
        }

        uint fGn; //Generation number
        uint fNi; // Number of the record
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        byte[] fiDTArray;
        int fWp;
        int fWq;
        int fWpM;
        int fWqM;
        float fPa;
        float fQa;
        float fPb;
        float fQb;
        float fPc;
        float fQc;
        float fPaM;
        float fQaM;
        float fPbM;
        float fQbM;
        float fPcM;
        float fQcM;
        int fWp1;
        int fWp1M;
        int fWq1;
        int fWq1M;
        int fWp2;
        int fWp2M;
        int fWq2;
        int fWq2M;
        int fWp3;
        int fWp3M;
        int fWq3;
        int fWq3M;
        int fWp4;
        int fWp4M;
        int fWq4;
        int fWq4M;
        ushort fCurTariff;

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
        [DataPoint(0, (int)eEnergyMeterLogParam.Wp, eVT.i32, 1)] public int Wp { get { return fWp; } set { fWp = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Wq, eVT.i32, 1)] public int Wq { get { return fWq; } set { fWq = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.WpM, eVT.i32, 1)] public int WpM { get { return fWpM; } set { fWpM = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.WqM, eVT.i32, 1)] public int WqM { get { return fWqM; } set { fWqM = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Pa, eVT.f32, 1)] public float Pa { get { return fPa; } set { fPa = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Qa, eVT.f32, 1)] public float Qa { get { return fQa; } set { fQa = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Pb, eVT.f32, 1)] public float Pb { get { return fPb; } set { fPb = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Qb, eVT.f32, 1)] public float Qb { get { return fQb; } set { fQb = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Pc, eVT.f32, 1)] public float Pc { get { return fPc; } set { fPc = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Qc, eVT.f32, 1)] public float Qc { get { return fQc; } set { fQc = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.PaM, eVT.f32, 1)] public float PaM { get { return fPaM; } set { fPaM = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.QaM, eVT.f32, 1)] public float QaM { get { return fQaM; } set { fQaM = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.PbM, eVT.f32, 1)] public float PbM { get { return fPbM; } set { fPbM = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.QbM, eVT.f32, 1)] public float QbM { get { return fQbM; } set { fQbM = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.PcM, eVT.f32, 1)] public float PcM { get { return fPcM; } set { fPcM = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.QcM, eVT.f32, 1)] public float QcM { get { return fQcM; } set { fQcM = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Wp1, eVT.i32, 2)] public int Wp1 { get { return fWp1; } set { fWp1 = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Wp1M, eVT.i32, 2)] public int Wp1M { get { return fWp1M; } set { fWp1M = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Wq1, eVT.i32, 2)] public int Wq1 { get { return fWq1; } set { fWq1 = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Wq1M, eVT.i32, 2)] public int Wq1M { get { return fWq1M; } set { fWq1M = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Wp2, eVT.i32, 2)] public int Wp2 { get { return fWp2; } set { fWp2 = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Wp2M, eVT.i32, 2)] public int Wp2M { get { return fWp2M; } set { fWp2M = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Wq2, eVT.i32, 2)] public int Wq2 { get { return fWq2; } set { fWq2 = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Wq2M, eVT.i32, 2)] public int Wq2M { get { return fWq2M; } set { fWq2M = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Wp3, eVT.i32, 2)] public int Wp3 { get { return fWp3; } set { fWp3 = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Wp3M, eVT.i32, 2)] public int Wp3M { get { return fWp3M; } set { fWp3M = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Wq3, eVT.i32, 2)] public int Wq3 { get { return fWq3; } set { fWq3 = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Wq3M, eVT.i32, 2)] public int Wq3M { get { return fWq3M; } set { fWq3M = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Wp4, eVT.i32, 2)] public int Wp4 { get { return fWp4; } set { fWp4 = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Wp4M, eVT.i32, 2)] public int Wp4M { get { return fWp4M; } set { fWp4M = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Wq4, eVT.i32, 2)] public int Wq4 { get { return fWq4; } set { fWq4 = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.Wq4M, eVT.i32, 2)] public int Wq4M { get { return fWq4M; } set { fWq4M = value; } }
        [DataPoint(0, (int)eEnergyMeterLogParam.CurTariff, eVT.u16, 1)] public ushort CurTariff { get { return fCurTariff; } set { fCurTariff = value; } }
    }

}
