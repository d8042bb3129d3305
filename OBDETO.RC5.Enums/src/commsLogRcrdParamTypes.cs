/*
 * Parameter codes of commsLogRcrdParamTypes, numbered by position from commsLogRcrdParamViaPort at
 * 0 to commsLogRcrdParamViaConnection at 13, with commsLogRcrdParamTypeLast at 14 as their count.
 * An entry inserted anywhere before the last member shifts every later code.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("", "commsLogRcrdParamTypes", "2.45.0",
                  "mpm/include/rclogs.h",
                  "RC02E_Release_2_45")]
    public enum commsLogRcrdParamTypes
    {
        commsLogRcrdParamViaPort,
        commsLogRcrdParamTxBytes,
        commsLogRcrdParamRxBytes,
        commsLogRcrdParamTxFrames,
        commsLogRcrdParamRxFrames,
        commsLogRcrdParamMMIpswd,
        commsLogRcrdParamUserName,
        commsLogRcrdParamPhoneN,
        commsLogRcrdParamIPaddress,
        commsLogRcrdParamProtocol,
        commsLogRcrdParamRefusalCmd,
        commsLogRcrdParamRefusalReason,
        commsLogRcrdParamCmdSrc,
        commsLogRcrdParamViaConnection,
        commsLogRcrdParamTypeLast
    }
}
