namespace OBDETO.RC5.Enums
{
    using OBDETO.RC5.Enums;
    using System;

    /// <summary>
    /// Adds per-protection enable states from 73 to 85, then NSOC and ROCOF from 86 to 89; 2.76.69
    /// uses 86 to 89 for sags and swells instead.
    /// </summary>
    [EnumVersion("CStateIDC", "valTypes", "2.76.40", "mpm/include/statesys.h", "TELCOMMS (2.76.40)-(01.03.2021)")]
    public enum CStateIDC_valTypes_v2_76_40
    {
        valDummyOn = 0,	// Dummy operational state
        valRemoteOn = 1,	// IDC is allowed by remote mode
        valLockout = 2,	// Lockout device state
        valProtActive = 3,	// Any protection active state
        valARinitiated = 4,	// Any autoreclosure initiated state
        valProtOn = 5,	// All protection and control functions state
        valEFon = 6,	// Earth fault protection state
        valSEFon = 7,	// Sensitive earth fault protection state
        valLLon = 8,	// Logic levels protection state
        valCLPon = 9,	// Cold load pickup protection state
        valARon = 10,	// Autoreclose protection state
        valABRon = 11,	// Backup trip autoreclose protection state
        valActiveGrpN = 12,	// Active protection group number
        valTripsBF = 13,	// Power circuit breaker failure trips
        valTripsOC = 14,	// Overcurrent trips
        valTripsEF = 15,	// Earth fault trips
        valTripsSEF = 16,	// Sensitive earth fault trips
        valTripsVU = 17,	// Voltage dependent overcurrent
        valTripsCU = 18,	// Current unbalance protection
        valTripsUV = 19,	// Undervoltage protection
        valTripsUF = 20,	// Underfrequency protection
        valTripsLS = 21,	// Loss of supply
        valReclosuresAROC = 22,	// AROC operations
        valReclosuresARSEF = 23,	// ARSEF operations
        valReclosuresARUV = 24,	// ARUV operations
        valReclosuresARUF = 25,	// ARUF operations
        valReclosuresABR = 26,	// ABR operations
        valTotalCO = 27,	// Total operations
        valMechWear = 28,	// Mechanical wear
        valContactWear = 29,	// Contact wear
        valFillingLogChMsg = 30,	// Logical channel message log memory filling
        valFillingLogComms = 31,	// Communication log memory filling
        valFillingLogEvent = 32,	// Event log memory filling
        valFillingLogLdProf = 33,	// Load profile log memory filling
        valFillingLogFltProf = 34,	// Fault profile record memory filling
        valFillingLogMalf = 35,	// Malfunction log memory filling (must be in MRAM)
        valFillingLogSys = 36,	// SYS log memory filling
        valMalfAny = 37,	// Any malfunction active
        valWarnAny = 38,	// Any warning active
        valRCMfault = 39,	// RCM fault
        valDoorOpen = 40,	// Door open access state
        valTypeLast = 41,	// Last CStateIDC type - before Protection+Control type state
        valActiveGrpN1 = 42,	// Probna vrijednost - sert (sistem tehnickih karakteristika ROSE) 1e
        valActiveGrpN2 = 43,	// Probna vrijednost - sert (sistem tehnickih karakteristika ROSE) 1
        valActiveGrpN3 = 44,	// Probna vrijednost - sert (sistem tehnickih karakteristika ROSE) 2
        valActiveGrpN4 = 45,	// Probna vrijednost - sert (sistem tehnickih karakteristika ROSE) 2e
        valUnreadRecsLogChMsg = 46,	// Logical channel records unread
        valUnreadRecsLogComms = 47,	// Communication log records unread
        valUnreadRecsLogEvent = 48,	// Event log records unread
        valUnreadRecsLogLdProf = 49,	// Load profile log records unread
        valUnreadRecsLogFltProf = 50,	// Fault Profile log records unread
        valUnreadRecsLogMalf = 51,	// Malfunction log records unread
        valTripsOV = 52,	// Overcurrent trips
        valReclosuresAROV = 53,	// AROV operations
        valTripsOF = 54,	// Overcurrent trips
        valReclosuresAROF = 55,	// AROF operations
        valReclosuresARLS = 56,	// ARLS operations (in separate 3ph recloser setting)
        valIEC104Service = 57,	// IEC104 service active
        valCCVon = 58,	// CCV control and protection state
        valTripsNVS = 59,	// Negative Voltage Sequence Protection - trips
        valTripsNAP = 60,	// Neutral Admittance Protection - trips
        valReclosuresARNAP = 61,	// ARNAP operations (in separate 3ph recloser setting)
        valTripsSEC = 62,	// Sectionalizer Function - trips
        valReclosuresSEC = 63,	// Sectionalizer function - automatization

        // Grupisanje svih protekcija:
        // OC + EF + SEF + OCID + EFID + SEFID + SEC + LLOC + LLEF 
        valOCFlagOn = 64,	// OC Flag: OC + OCID + LLOC
        valEFFlagOn = 65,	// EF Flag: EF + EFID + LLEF
        valSEFFlagOn = 66,	// SEF Flag: SEF + SEFID

        // Statistika grupisanja
        valOCIDFltDetections = 67,	// OCID detections
        valEFIDFltDetections = 68,	// EFID detections
        valSEFIDFltDetections = 69,	// SEFID detections
        valTripsOCSEC = 70,	// OC Trips + SEC Trips
        valTripsEFSEC = 71,	// EF Trips + SEC Trips
        valTripsSEFSEC = 72,	// SEF Trips + SEC Trips
        /// <summary>
        /// Codes 73 to 85 report whether each protection is enabled, as opposed to the trip
        /// counters at 13 to 21 and 52 to 62.
        /// </summary>
        valUVon = 73,	// UV Protection State
        valOVon = 74,	// OV Protection State
        valUFon = 75,	// UF Protection State
        valOFon = 76,	// OF Protection State
        valVUon = 77,	// VU Protection State
        valCUon = 78,	// CU Protection State
        valBFon = 79,	// BF Protection State
        valLSon = 80,	// LS Protection State
        valNVSon = 81,	// NVS Protection State
        valNAPon = 82,	// NAP Protection State
        valVoltProton = 83,	// Voltage Function/Protection State
        valFreqProton = 84,	// Frequency Function/Protection State
        valAllEnabledProton = 85,	// Allowed all protections for single phase or three phase recloser
        /// <summary>
        /// NSOC and ROCOF sit at 86 to 89 only in this release; the latest list moves them to 90 to
        /// 93.
        /// </summary>
        valTripsNSOC = 86,	// NSOC Protection Triggers
        valTripsROCOF = 87,	// ROCOF Protection Triggers
        valNSOCon = 88,	// NSOC enabled
        valROCOFon = 89,	// ROCOF enabled
        /// <summary>
        /// valTypeLastAll (90) equals that of 2.76.69, so the same count does not mean the same
        /// members from 86 upward.
        /// </summary>
        valTypeLastAll = 90,	// Also, Last Detailed CState Type
    }
}
