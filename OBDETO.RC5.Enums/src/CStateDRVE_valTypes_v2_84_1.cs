namespace OBDETO.RC5.Enums
{
    using OBDETO.RC5.Enums;
    using System;

    /// <summary>
    /// Values are codes reported by the firmware, so each number must match the release named in
    /// the attribute; renumbering a member breaks decoding of that release. The type name's version
    /// differs from the attribute's version, and lookups that go by one or the other will not
    /// agree.
    /// </summary>
    [EnumVersion("CStateDRVE", "valTypes", "2.83.1", "mpm/include/statesys.h", "TELCOMMS (2.83.001)-(19.10.2023)")]
    public enum CStateDRVE_valTypes_v2_84_1
    {
        /// <summary>
        /// valTypeStart, valClosed and several later members share numbers, so a C# switch over
        /// this enum cannot list two aliases as separate cases, and Enum.GetName or ToString on
        /// such a value may return either alias.
        /// </summary>
        valTypeStart = 0,
        valClosed = 0,
        valOpenClosedSource = 1,	// - For 3ph use only RACCionam
        valRegState = 2,
        valRegMalf1 = 3,
        valRegMalf2 = 4,
        valRegWarn = 5,
        valSoftVer = 6,
        /// <summary>
        /// valTypeLast and valRegStateClosing are both 7, so 7 ends the short type list and also
        /// opens the register state codes that run from 7 to 22.
        /// </summary>
        valTypeLast = 7,
        valRegStateClosing = 7,     // - Viz. control.h -> rc02_enum1_Type
        valRegStateCloseAccepted = 8, // - Poslan impuls za uklop
        valRegStateTripping = 9, // - Isklopen releji aktivni (otvaranje)
        valRegStateTripAccepted = 10, // - Poslan impuls za isklop
        valRegStateNotReady = 11, // - IDC ne javlja spremnost
        valRegStateDRVMwarn = 12, // - DRV javlja upozorenje ili nedostatak napajanja
        valRegStateDRVMmalf = 13, // - DRV javlja malfunkciju
        valRegStateReloadPrgMem = 14, // - Nedostatak PX min snage, ceka se cist brojac
        valRegStateReadyClose1 = 15, // - Recharging close magnetics
        valRegStateReadyClose2 = 16, // - Ready for close with power batteries
        valRegStateReadyClose3 = 17, // - Ready for close with kondensatori
        valRegStateReadyTrip = 18, // - Ready for trip
        valRegStateClosed = 19, // - Uklopljen sklopni aparat
        valRegStateOSMcoilIsolated = 20,
        valRegStateOSMcoilShortCircuit = 21,
        valRegStateOSMdisconnected = 22,

        // Bit 0- 5: TripCause
        valOpenTypeStart = 16, // - First Opening Type
        valOpenOC1a = 16,	// - Proradila OC1, faza A
        valOpenOC1b = 17,	// - Proradila OC1, faza B
        valOpenOC1c = 18,	// - Proradila OC1, faza C
        valOpenOC2a = 19,	// - Proradila OC2, faza A
        valOpenOC2b = 20,	// - Proradila OC2, faza B
        valOpenOC2c = 21,	// - Proradila OC2, faza C
        valOpenOC3a = 22,	// - Proradila OC3, faza A
        valOpenOC3b = 23,	// - Proradila OC3, faza B
        valOpenOC3c = 24,	// - Proradila OC3, faza C
        valOpenEF1 = 25,	// - Proradila EF1
        valOpenEF2 = 26,	// - Proradila EF2
        valOpenEF3 = 27,	// - Proradila EF3
        valOpenLLOCA = 28,	// - Isklop LLOC Faza A
        valOpenLLOCB = 29,	// - Isklop LLOC Faza B
        valOpenLLOCC = 30,	// - Isklop LLOC Faza C
        valOpenLLEF = 31,	// - Isklop LLEF
        valOpenSEF = 32,	// - Proradila SEF
        valOpenVU = 33,	// - Proradila VU
        valOpenCU = 34,	// - Proradila CU
        valOpenUV = 35,	// - Proradila UV
        valOpenUF = 36,	// - Proradila UF
        valOpenNVS = 37,	// - Proradila NVS
        valOpenNAP = 38,	// - Proradila NAP
        valOpenOCIDa = 39,	// - Proradila OCID, faza A
        valOpenOCIDb = 40,	// - Proradila OCID, faza B
        valOpenOCIDc = 41,	// - Proradila OCID, faza C
        valOpenEFID = 42,	// - Proradila EFID
        valOpenSEFID = 43,	// - Proradila SEFID
        valOpenNSOC = 44,	// - Proradila NSOC
        valOpenROCOF = 45,	// - Proradila ROCOF
        valOpenHLNSOC = 46,	// - Operation of High Level NSOC
        valOpenVVS = 47,	// - Proradila VVS
        valOpenSkipVRC = 48,	// - Non-processed STRIP COMMAND - Voltage Resonance Control
        valOpenSkipAROC = 49,	// - Non-processed STRIP COMMAND - OCN/IDN Reclosure
        valOpenSkipARSEF = 50,	// - Non-processed STRIP COMMAND - SEFN/SEFIDN Reclosure
        valOpenSkipARUV = 51,	// - Non-processed STRIP COMMAND - UV Reclosure
        valOpenSkipARUF = 52,	// - Non-processed STRIP COMMAND - UF Reclosure
        valOpenSkipABR = 53,	// - Non-processed STRIP COMMAND - Backup Trip Reclosure
        valOpenSkipCLP = 54,	// - No trip Cause active - Cold Load Pickup Protection
        valOpenBF = 55,	// - Proradila BF
        valOpenLS = 56,	// - Proradila Loss of Supply
        valOpenSkipSD = 57,	// - Non-processed STRIP COMMAND - Split-Device Function
        valOpenSkipART = 58,	// - Non-processed STRIP COMMAND - CCV Reclosure
        valOpenOV = 59,	// - Proradila OV
        valOpenSkipAROV = 60,	// - Non-processed Strip Command - OV Reclosure
        valOpenOF = 61,	// - Proradila OF
        valOpenSkipSEC = 62,	// - Non processed Strip Command - Sectionalizer Function
        /// <summary>
        /// Codes 63 to 70 mark openings by operator command rather than by protection;
        /// valOpenTypeOpCtrl is the first of them and shares no number with another member.
        /// </summary>
        valOpenTypeOpCtrl = 63,	// - First Opening TYPE with OperatorControlInitiator from control.h -> rc02_enum1_Type
        valOpenMMI = 64,	// - Nardena komanda preko MMI
        valOpenIOI = 65,	// - Nardena komanda preko IO kartice
        valOpenPCI = 66,	// - Nardena komanda preko PC aplikacije
        valOpenTCI = 67,	// - Nardena komanda preko TDI3500 (GSM)
        valOpenTDI = 68,	// - Nardena komanda preko TDI3100
        valOpenManual = 69,	// - Nardena komanda preko rucne poluge
        valOpenUndef = 70,	// - Nepoznat izvor - neizmijenjen status
        /// <summary>
        /// Combined trip codes 71 to 80 summarise the per-phase codes above, for example 71 covers
        /// 16, 17 and 18 for OC1 on phases A, B and C.
        /// </summary>
        valOpenCmbStart = 71, // - Prvi Combined tip isklopa (koriste se pojedinacne vrijednosti valOpenOC1..3, valOpenLLOC)
        valOpenOC1 = 71, // - Proradila OC1
        valOpenOC2 = 72, // - Proradila OC2
        valOpenOC3 = 73, // - Proradila OC3
        valOpenOC = 74, // - Proradio OC
        valOpenEF = 75, // - Proradio EF
        valOpenLLOC = 76,
        valOpenCmbOCID = 77,	// - Proradio OCID
        valOpenCmbEFID = 78,	// - Proradio EFID
        valOpenCmbSEFID = 79,	// - Proradio SEFID
        valOpenCmbRsrvd4 = 80,
        /// <summary>
        /// valOpenTypeLast equals valClosedTypeStart (81), so the opening range is 16 to 80 when
        /// read as half-open, and 81 is always a closing code.
        /// </summary>
        valOpenTypeLast = 81, // - Last Opening Type

        // Bit 6: Transient(=1)/Permanent(=0) fault indicator  --  6-4=ClosedTypeIndicator
        valClosedTypeStart = 81, // - First Closing TYPE
        valClosedAROC = 81,	// - Uspjesan uklop nakon AROC vremena
        valClosedARSEF = 82,	// - Uspjesan uklop nakon ARSEF vremena
        valClosedARUV = 83,	// - Uspjesan uklop nakon ARUV vremena
        valClosedARUF = 84,	// - Uspjesan uklop nakon ARUF vremena
        valClosedABR = 85,	// - Uspjesan uklop nakon ABR vremena
        valClosedAROV = 86,	// - Uspjesan uklop nakon AROV vremena
        valClosedAROF = 87,	// - Uspjesan uklop nakon AROF vremena
        valClosedARLS = 88,	// - Uspjesan uklop nakon ARLS vremena
        valClosedARNAP = 89,	// - Uspjesan uklop nakon ARNAP vremena
        valClosedARSEC = 90,	// - Uspjesan uklop nakon ARSEC vremena
        valClosedTypeOpCtrl = 91,	// - First Closing TYPE with OperatorControlInitiator from control.h -> rc02_enum1_Type
        valClosedMMI = 92,	// - Uspjesan nardeni uklop preko MMI
        valClosedIOI = 93,	// - Uspjesan nardeni uklop preko IO kartice
        valClosedPCI = 94,	// - Uspjesan nardeni uklop preko PC aplikacije
        valClosedTCI = 95,	// - Uspjesan nardeni uklop preko TDI3500 (GSM)
        valClosedTDI = 96,	// - Uspjesan nardeni uklop preko TDI3100
        valClosedManual = 97,	// - Uspjesan nardeni uklop preko rucne poluge
        valClosedUndef = 98,	// - Nepoznat izvor - neizmijenjen status
        /// <summary>
        /// Combined closing codes start at 99, and valClosedAR sums the per-function reclose codes
        /// 81 to 90.
        /// </summary>
        valClosedCmbStart = 99, // - Prvi Combined Closing type
        valClosedAR = 99, // - Uspjesan uklop nakon AR vremena
        valClosedCmbRsrvd1 = 100,
        valClosedCmbRsrvd2 = 101,
        valClosedCmbRsrvd3 = 102,
        valClosedCmbRsrvd4 = 103,
        valOSMStatus = 104,
        /// <summary>
        /// valClosedTypeLast and valTypeLastAll are both 105, one past the last real code (104), so
        /// they act as a count or exclusive upper bound rather than a state.
        /// </summary>
        valClosedTypeLast = 105, // - Last Closing Type
        valTypeLastAll = 105,	// - Also, Last Detailed CState Type
    }
}
