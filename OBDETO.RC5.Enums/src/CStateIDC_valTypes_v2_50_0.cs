namespace OBDETO.RC5.Enums
{
    using OBDETO.RC5.Enums;
    using System;

    /// <summary>
    /// This release appends OV trip and reclosure codes at 52 and 53 and reserves 54 to 57, keeping
    /// the end marker at 58.
    /// </summary>
    [EnumVersion("CStateIDC", "valTypes", "2.50.0", "mpm/include/statesys.h", "RC02E_Release_2.50E")]
    public enum CStateIDC_valTypes_v2_50_0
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
        /// <summary>
        /// Reserved codes 54 to 57 hold places that later releases fill with OF, ARLS, IEC104 and
        /// others; a value here from 2.50.0 firmware must not be read by a later list.
        /// </summary>
        valRsrvd1 = 54,	// Reserved 1
        valRsrvd2 = 55,	// Reserved 2
        valRsrvd3 = 56,	// Reserved 3
        valRsrvd4 = 57,	// Reserved 4
        /// <summary>
        /// Ends at 58 like 2.57.4 to 2.62.0, so the same count does not mean the same members.
        /// </summary>
        valTypeLastAll = 58,	// Also, Last Detailed CState Type
    }
}
