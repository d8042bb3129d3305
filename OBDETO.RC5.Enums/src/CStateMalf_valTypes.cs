/*
 * Numbers the malfunction flags of the CStateMalf state for the tagged release, from valFltRCM at
 * 0 to valFltTDIdisconn at 21.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("CStateMalf", "valTypes", "2.45.0", "mpm/include/statesys.h", "RC02E_Release_2_45")]
    public enum CStateMalf_valTypes
    {
        valFltRCM,
        valExcessiveTt,
        valExcessiveTc,
        valOSMcoilShortCircuit,
        valFltDRVM,
        valFltIOM,
        valFltBattery,
        valFltBatterySensor,
        valFltIntrnlTmprSensor,
        valRTUpowerShortCircuit,
        valFltRTU1,
        valFltTDImodem,
        valRTU1initErr,
        valTDImodemInitErr,
        valBTMpowerShortCircuit,
        valFltBTM,
        valBTMinitErr,
        valFltHeater,
        valFltMPM,
        valFltPCM,
        valFltTDIprovider,
        valFltTDIdisconn,
        /// <summary>
        /// Gets 22, the number of flags before it.
        /// </summary>
        valTypeLast,
    }
}
