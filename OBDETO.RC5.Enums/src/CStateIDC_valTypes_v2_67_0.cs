namespace OBDETO.RC5.Enums
{
    using OBDETO.RC5.Enums;
    using System;

    /// <summary>
    /// Only change from 2.62.0 is valCCVon at 58, which moves the end marker to 59.
    /// </summary>
    [EnumVersion("CStateIDC", "valTypes", "2.67.0", "mpm/include/statesys.h", "2e1837675d613037b0691f35aaf109e53355e79d")]
    public enum CStateIDC_valTypes_v2_67_0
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
        /// <summary>
        /// Appended after IEC104, so codes 0 to 57 keep the numbers of 2.62.0.
        /// </summary>
        valCCVon = 58,	// CCV control and protection state
        /// <summary>
        /// valTypeLastAll (59) is one past valCCVon and equals the count of codes in this release.
        /// </summary>
        valTypeLastAll = 59,	// Also, Last Detailed CState Type
    }
}
