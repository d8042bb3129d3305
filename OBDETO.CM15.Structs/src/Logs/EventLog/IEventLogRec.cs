/*
 * Defines the event log record contract, with the peak and minimum values measured for an event
 * plus arc, fault and zone details, and the code tables used to read them.
 */
using CYDENOR.Common;

namespace OBDETO.CM15.Structs.Logs.EventLog
{
    interface IEventLogRec : ILogRec
    {
        byte Event { get; }
        bool HasOsc { get; }
        byte StSD { get; }
        byte NArc { get; }
        byte NumbF { get; }
        byte NZon { get; }
        float Ia_max { get; }
        float Ib_max { get; }
        float Ic_max { get; }
        float I2max { get; }
        float In_max { get; }
        float U0max { get; }
        float U2max { get; }
        float U1max { get; }
        float Pmax { get; }
        float U1min { get; }
        float Fmin { get; }
        float I1min { get; }
        float Fmax { get; }
        float An_max { get; }
    }

    /// <summary>
    /// Bit flags: Bus 1, VCB 2, Cab 4, and every other member is the OR of its parts, for example
    /// Bus_VCB_Cab = 1 | 2 | 4 = 7. The comments give the text shown for each.
    /// </summary>
    enum eEventLogArcPos
    {
        None = 0x0,        //"-"
        Bus = 0x01,        //"BUS"
        VCB = 0x02,        //"VCB"
        Bus_VCB = 0x03,        //"BUS, VCB"
        Cab = 0x04,        //"CAB"
        Bus_Cab = 0x05,        //"BUS, CAB"
        VCB_Cab = 0x06,        //"VCB, CAB"
        Bus_VCB_Cab = 0x07        //"BUS, VCB, CAB"
    }


    /// <summary>
    /// Codes 0x00 to 0x23 form the base set. Both alias groups below first reuse a base code where
    /// the meaning fits (GT_U_min and U_Min1 are both MinU1, 5), then add new codes: 0x24 to 0x2B
    /// for the energy meter names and 0x2C to 0x30 for the text formats. A new base code would
    /// collide with these numbers.
    /// </summary>
    enum eEventLogInfo
    {
        MaxIaIbIc = 0x0,
        MaxIUMinUP = 0x1,
        FeederArcMI = 0x2,
        FeederArc = 0x3,
        Max3I0 = 0x4,
        MinU1 = 0x5,
        MaxU1 = 0x6,
        MaxU2MinU1 = 0x7,
        ZoneN = 0x8,
        MinF = 0x9,
        MaxP = 0xa,
        MaxU0 = 0xb,
        MaxI2MinI1 = 0xc,
        AddFaultType = 0xd,
        MaxU0MinU1 = 0xe,
        InputN = 0xf,
        UDSN = 0x10,
        Interface = 0x11,
        Error = 0x12,
        StSD_RLEonly = 0x13,
        MaxF = 0x14,
        MaxU1U2F = 0x15,
        Max3I0U0An = 0x16,
        MaxIaIbIc3I0StSD_RLEonly = 0x17,
        MaxIaIbIc3I0 = 0x18,
        T2_dU = 0x19,
        T1T2_dF = 0x1a,
        dUperdT = 0x1b,
        Pmax = 0x1c,
        tgFmax = 0x1d,
        Total = 0x1e,
        dF = 0x1f,
        dU = 0x20,
        dUpudT = 0x21,
        PhaseSequence = 0x22,
        BF_FeedNumb = 0x23,

        // Names of the energy meter event log (009): existing codes where one fits, new codes after
        GT_U_min = MinU1,
        GT_Fmin = MinF,
        GT_Pmax = Pmax,
        GT_Fmax_TG = tgFmax,
        GT_dF = dF,
        GT_PhaseSequence = PhaseSequence,
        GT_Un21to40 = 0x24,
        GT_Un6to10 = 0x25,
        GT_U1to20 = 0x26,
        GT_U0to20 = 0x27,
        GT_PortInUse = 0x28,
        GT_SelfDiagError = 0x29,
        GT_U2 = 0x2a,
        GT_4TimeSlot = 0x2b,

        // Names of the event log text formats (009), by the values each format shows
        MTZ_Lv1 = MaxIaIbIc,
        ZPN_1 = MaxIUMinUP,
        F_Imin = Max3I0,
        U_Min1 = MinU1,
        U_Max1 = MaxU1,
        U_Min2 = MaxU2MinU1,
        MainProt = ZoneN,
        Freq_Lv1 = MinF,
        Freq_Max = MaxP,
        U_Razn_1 = MaxU0,
        U_Razn_2 = MaxI2MinI1,
        U0_U1_3 = MaxU0MinU1,
        MainInput = Interface,
        SD1 = StSD_RLEonly,
        Freq_Max1 = MaxF,
        U_Max1_Max2_F = MaxU1U2F,
        I0_U0_3 = Max3I0U0An,
        MainProt2_ExtInfo = MaxIaIbIc3I0StSD_RLEonly,
        ZPN_4 = MaxIaIbIc3I0,
        Power_Max = Pmax,
        APV_Step = 0x2c,
        MTZ_Lv2 = 0x2d,
        MTZ_Lv3 = 0x2e,
        MainProt2 = 0x2f,
        F2 = 0x30
    }

    /// <summary>
    /// Bit flags A 1, B 2, C 4, N 8; a fault's phases OR together, so CAN is 4 | 1 | 8 = 13 and
    /// ABCN is 15, which Last names as the highest value.
    /// </summary>
    enum eEventLogFaultType
    {
        Undef = 0,
        A = 1,
        B = 2,
        AB = 3,
        C = 4,
        CA = 5,
        BC = 6,
        ABC = 7,
        N = 8,
        AN = 9,
        BN = 10,
        ABN = 11,
        CN = 12,
        CAN = 13,
        BCN = 14,
        ABCN = 15,

        Last = ABCN
    }
}
