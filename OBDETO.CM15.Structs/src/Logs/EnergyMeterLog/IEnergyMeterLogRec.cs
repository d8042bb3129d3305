/*
 * Defines the energy meter log record contract: per-phase powers as floats, plus totals and four
 * numbered sets of energy counters as ints. It also declares two enums that number the log's
 * values in different ways.
 */
using CYDENOR.Common;


namespace OBDETO.CM15.Structs.Logs.EnergyMeterLog
{
    interface IEnergyMeterLogRec : ILogRec
    {
        int Wp { get; }
        int Wq { get; }
        int WpM { get; }
        int WqM { get; }
        float Pa { get; }
        float Qa { get; }
        float Pb { get; }
        float Qb { get; }
        float Pc { get; }
        float Qc { get; }
        float PaM { get; }
        float QaM { get; }
        float PbM { get; }
        float QbM { get; }
        float PcM { get; }
        float QcM { get; }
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

        ushort CurTariff { get; }
    }

    /// <summary>
    /// Column numbers run from 1 to 55, with each value's M form right after it (Wp 1, WpM 2), and
    /// include total P, Q and S columns that the record interface has no member for. The upper-case
    /// names alias the phase columns; for example, PA and Pa are both 9.
    /// </summary>
    enum eEnergyMeterLogCol
    {
        Wp = 1,
        WpM = 2,
        Wq = 3,
        WqM = 4,
        Ws = 5,
        WsM = 6,
        P = 7,
        PM = 8,
        Pa = 9,
        PaM = 10,
        Pb = 11,
        PbM = 12,
        Pc = 13,
        PcM = 14,
        Q = 15,
        QM = 16,
        Qa = 17,
        QaM = 18,
        Qb = 19,
        QbM = 20,
        Qc = 21,
        QcM = 22,
        S = 23,
        SM = 24,
        Sa = 25,
        SaM = 26,
        Sb = 27,
        SbM = 28,
        Sc = 29,
        ScM = 30,
        Wp1 = 31,
        Wp1M = 32,
        Wq1 = 33,
        Wq1M = 34,
        Ws1 = 35,
        Ws1M = 36,
        Wp2 = 37,
        Wp2M = 38,
        Wq2 = 39,
        Wq2M = 40,
        Ws2 = 41,
        Ws2M = 42,
        Wp3 = 43,
        Wp3M = 44,
        Wq3 = 45,
        Wq3M = 46,
        Ws3 = 47,
        Ws3M = 48,
        Wp4 = 49,
        Wp4M = 50,
        Wq4 = 51,
        Wq4M = 52,
        Ws4 = 53,
        Ws4M = 54,
        CurTariff = 55,

        // upper-case spellings of the phase columns
        PA = Pa,
        PAM = PaM,
        PB = Pb,
        PBM = PbM,
        PC = Pc,
        PCM = PcM,
        QA = Qa,
        QAM = QaM,
        QB = Qb,
        QBM = QbM,
        QC = Qc,
        QCM = QcM,
        SA = Sa,
        SAM = SaM,
        SB = Sb,
        SBM = SbM,
        SC = Sc,
        SCM = ScM
    }

    /// <summary>
    /// A separate 0-based order that places three plain values before their M forms, so it cannot
    /// be cast to eEnergyMeterLogCol: WpM is 3 here but 2 there, and Pa is 6 here but 9 there. It
    /// also adds RecType (43), which has no column.
    /// </summary>
    enum eEnergyMeterLogParam
    {
        Wp = 0,
        Wq = 1,
        Ws = 2,
        WpM = 3,
        WqM = 4,
        WsM = 5,
        Pa = 6,
        Qa = 7,
        Pb = 8,
        Qb = 9,
        Pc = 10,
        Qc = 11,
        PaM = 12,
        QaM = 13,
        PbM = 14,
        QbM = 15,
        PcM = 16,
        QcM = 17,
        Wp1 = 18,
        Wq1 = 19,
        Ws1 = 20,
        Wp1M = 21,
        Wq1M = 22,
        Ws1M = 23,
        Wp2 = 24,
        Wq2 = 25,
        Ws2 = 26,
        Wp2M = 27,
        Wq2M = 28,
        Ws2M = 29,
        Wp3 = 30,
        Wq3 = 31,
        Ws3 = 32,
        Wp3M = 33,
        Wq3M = 34,
        Ws3M = 35,
        Wp4 = 36,
        Wq4 = 37,
        Ws4 = 38,
        Wp4M = 39,
        Wq4M = 40,
        Ws4M = 41,
        CurTariff = 42,
        RecType = 43
    }
}
