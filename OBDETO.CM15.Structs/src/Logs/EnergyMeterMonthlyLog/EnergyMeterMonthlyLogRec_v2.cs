using System;
using System.Runtime.InteropServices;
using CYDENOR.Common;

namespace OBDETO.CM15.Structs.Logs.EnergyMeterMonthlyLog
{
    /// <summary>
    /// Packed sequential record, version 2; field order is the stored byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataStruct(eWellknownObjects.iEnergyMeterMonthlyLogRec, 2)]
    internal struct EnergyMeterMonthlyLogRec_v2 : IEnergyMeterMonthlyLogRec
    {
        static int fSIZE;

        public static int SIZE
        {
            get
            {
                if (fSIZE == 0)
                {
                    fSIZE = Marshal.SizeOf(typeof(EnergyMeterMonthlyLogRec_v2));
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
        int fWs;
        int fWpM;
        int fWqM;
        int fWsM;
        int fWp1;
        int fWq1;
        int fWs1;
        int fWp1M;
        int fWq1M;
        int fWs1M;
        int fWp2;
        int fWq2;
        int fWs2;
        int fWp2M;
        int fWq2M;
        int fWs2M;
        int fWp3;
        int fWq3;
        int fWs3;
        int fWp3M;
        int fWq3M;
        int fWs3M;
        int fWp4;
        int fWq4;
        int fWs4;
        int fWp4M;
        int fWq4M;
        int fWs4M;
        byte fRecordType;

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
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Wp, eVT.u32, 1)] public int Wp { get { return fWp; } set { fWp = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Wq, eVT.u32, 1)] public int Wq { get { return fWq; } set { fWq = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Ws, eVT.u32, 1)] public int Ws { get { return fWs; } set { fWs = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.WpM, eVT.u32, 1)] public int WpM { get { return fWpM; } set { fWpM = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.WqM, eVT.u32, 1)] public int WqM { get { return fWqM; } set { fWqM = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.WsM, eVT.u32, 1)] public int WsM { get { return fWsM; } set { fWsM = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Wp1, eVT.u32, 1)] public int Wp1 { get { return fWp1; } set { fWp1 = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Wq1, eVT.u32, 1)] public int Wq1 { get { return fWq1; } set { fWq1 = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Ws1, eVT.u32, 1)] public int Ws1 { get { return fWs1; } set { fWs1 = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Wp1M, eVT.u32, 1)] public int Wp1M { get { return fWp1M; } set { fWp1M = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Wq1M, eVT.u32, 1)] public int Wq1M { get { return fWq1M; } set { fWq1M = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Ws1M, eVT.u32, 1)] public int Ws1M { get { return fWs1M; } set { fWs1M = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Wp2, eVT.u32, 1)] public int Wp2 { get { return fWp2; } set { fWp2 = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Wq2, eVT.u32, 1)] public int Wq2 { get { return fWq2; } set { fWq2 = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Ws2, eVT.u32, 1)] public int Ws2 { get { return fWs2; } set { fWs2 = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Wp2M, eVT.u32, 1)] public int Wp2M { get { return fWp2M; } set { fWp2M = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Wq2M, eVT.u32, 1)] public int Wq2M { get { return fWq2M; } set { fWq2M = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Ws2M, eVT.u32, 1)] public int Ws2M { get { return fWs2M; } set { fWs2M = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Wp3, eVT.u32, 1)] public int Wp3 { get { return fWp3; } set { fWp3 = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Wq3, eVT.u32, 1)] public int Wq3 { get { return fWq3; } set { fWq3 = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Ws3, eVT.u32, 1)] public int Ws3 { get { return fWs3; } set { fWs3 = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Wp3M, eVT.u32, 1)] public int Wp3M { get { return fWp3M; } set { fWp3M = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Wq3M, eVT.u32, 1)] public int Wq3M { get { return fWq3M; } set { fWq3M = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Ws3M, eVT.u32, 1)] public int Ws3M { get { return fWs3M; } set { fWs3M = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Wp4, eVT.u32, 1)] public int Wp4 { get { return fWp4; } set { fWp4 = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Wq4, eVT.u32, 1)] public int Wq4 { get { return fWq4; } set { fWq4 = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Ws4, eVT.u32, 1)] public int Ws4 { get { return fWs4; } set { fWs4 = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Wp4M, eVT.u32, 1)] public int Wp4M { get { return fWp4M; } set { fWp4M = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Wq4M, eVT.u32, 1)] public int Wq4M { get { return fWq4M; } set { fWq4M = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.Ws4M, eVT.u32, 1)] public int Ws4M { get { return fWs4M; } set { fWs4M = value; } }
        [DataPoint(0, (int)eEnergyMeterMonthlyLogParam.RecordType, eVT.u08, 1)]
        public byte RecordType { get { return fRecordType; } set { fRecordType = value; } }
    }

}
