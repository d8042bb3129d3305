/*
 * Defines the monthly energy meter record contract, the index of each value it carries, and the
 * kinds of record.
 */
using CYDENOR.Common;

namespace OBDETO.CM15.Structs.Logs.EnergyMeterMonthlyLog
{
    interface IEnergyMeterMonthlyLogRec : ILogRec
    {        
        int Wp { get; }
        int Wq { get; }
        int WpM { get; }
        int WqM { get; }
        int Wp1 { get; }
        int Wq1 { get; }
        int Wp1M { get; }
        int Wq1M { get; }
        int Wp2 { get; }
        int Wq2 { get; }
        int Wp2M { get; }
        int Wq2M { get; }
        int Wp3 { get; }
        int Wq3 { get; }
        int Wp3M { get; }
        int Wq3M { get; }
        int Wp4 { get; }
        int Wq4 { get; }
        int Wp4M { get; }
        int Wq4M { get; }

        byte RecordType { get; }
    }

    /// <summary>
    /// 0-based value indexes: for each set, three plain values followed by their M forms, ending
    /// with RecordType at 30.
    /// </summary>
    enum eEnergyMeterMonthlyLogParam
    {
        Wp = 0,
        Wq = 1,
        Ws = 2,
        WpM = 3,
        WqM = 4,
        WsM = 5,
        Wp1 = 6,
        Wq1 = 7,
        Ws1 = 8,
        Wp1M = 9,
        Wq1M = 10,
        Ws1M = 11,
        Wp2 = 12,
        Wq2 = 13,
        Ws2 = 14,
        Wp2M = 15,
        Wq2M = 16,
        Ws2M = 17,
        Wp3 = 18,
        Wq3 = 19,
        Ws3 = 20,
        Wp3M = 21,
        Wq3M = 22,
        Ws3M = 23,
        Wp4 = 24,
        Wq4 = 25,
        Ws4 = 26,
        Wp4M = 27,
        Wq4M = 28,
        Ws4M = 29,
        RecordType = 30
    }

    /// <summary>
    /// Backed by byte, so any type fits the single RecordType byte; each XmlTag gives the name
    /// written for that type.
    /// </summary>
    enum eEMRecType : byte
    {
        [XmlTag("ForMonth")] ForMonth = 0,
        [XmlTag("Daily")] Daily = 1,
        [XmlTag("Monthly")] Monthly = 2,
        [XmlTag("Periodic")] Periodic = 3,
        [XmlTag("Annual")] Annual = 4,
        [XmlTag("Overflow")] Overflow = 5
    }
}
