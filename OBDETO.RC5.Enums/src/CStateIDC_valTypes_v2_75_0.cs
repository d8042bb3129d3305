namespace OBDETO.RC5.Enums
{
    using OBDETO.RC5.Enums;
    using System;

    /// <summary>
    /// Adds NVS, NAP, ARNAP, SEC, grouped flags and grouped statistics from 59 to 72; codes 0 to 58
    /// are unchanged from 2.67.0.
    /// </summary>
    [EnumVersion("CStateIDC", "valTypes", "2.75.0", "mpm/include/statesys.h", "ae2702958ae41afdd5703d5fbfcd9d6946613361")]
    public enum CStateIDC_valTypes_v2_75_0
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
        /// <summary>
        /// 70 to 72 add SEC trips to OC, EF and SEF trips, so they overlap valTripsOC, valTripsEF,
        /// valTripsSEF and valTripsSEC, and should not be summed with them.
        /// </summary>
        valTripsOCSEC = 70,	// OC Trips + SEC Trips
        valTripsEFSEC = 71,	// EF Trips + SEC Trips
        valTripsSEFSEC = 72,	// SEF Trips + SEC Trips
        /// <summary>
        /// valTypeLastAll (73) is one past the last code and equals the count of codes.
        /// </summary>
        valTypeLastAll = 73,	// Also, Last Detailed CState Type
    }
}
