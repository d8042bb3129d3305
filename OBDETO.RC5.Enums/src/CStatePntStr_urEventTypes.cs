/*
 * Numbers the CStatePntStr event types for each tagged version, plus a LastVer enum. The
 * EnumLastVersion attribute on LastVer names v2_74_0, and its members match that version. The
 * versions shown differ only in whether urEventSim = 13 is present, which moves urEventTypeLast
 * between 13 and 14. urEventSyncTime stays at 255 in every version. Decode a raw event number with
 * the enum of the version that produced it.
 */
namespace OBDETO.RC5.Enums
{
    [EnumLastVersion(typeof(CStatePntStr_urEventTypes_v2_74_0))]
    public enum CStatePntStr_urEventTypes_LastVer {
        urEventTypeNone = 0,
        urEventLockout = 1,
        urEventArOk = 2,
        urEventCloseABR = 3,
        urEventOpCtrlOpen = 4,
        urEventOpCtrlClose = 5,
        urEventRenewLogChMsg = 6,
        urEventRenewLogComms = 7,
        urEventRenewLogEvent = 8,
        urEventRenewLogLdProf = 9,
        urEventRenewLogFltProf = 10,
        urEventRenewLogMalf = 11,
        urEventException = 12,
        urEventSim = 13,
        /// <summary>
        /// urEventTypeLast is one past the sequential codes 0 to 13. urEventSyncTime sits far above
        /// it at 255, outside the 0 to urEventTypeLast range, so the marker does not count it.
        /// </summary>
        urEventTypeLast = 14,
        urEventSyncTime = 255
    }

    [EnumVersion("CStatePntStr", "urEventTypes", "2.45.0", "mpm/include/rctypes.h", "RC02E_Release_2_45")]
    public enum CStatePntStr_urEventTypes_v2_45_0 {
        urEventTypeNone = 0,
        urEventLockout = 1,
        urEventArOk = 2,
        urEventCloseABR = 3,
        urEventOpCtrlOpen = 4,
        urEventOpCtrlClose = 5,
        urEventRenewLogChMsg = 6,
        urEventRenewLogComms = 7,
        urEventRenewLogEvent = 8,
        urEventRenewLogLdProf = 9,
        urEventRenewLogFltProf = 10,
        urEventRenewLogMalf = 11,
        urEventException = 12,
        /// <summary>
        /// This version has no urEventSim. Here 13 is urEventTypeLast, as in 2.73.0, while in
        /// 2.72.3 and 2.74.0 the same 13 is urEventSim.
        /// </summary>
        urEventTypeLast = 13,
        urEventSyncTime = 255
    }

    [EnumVersion("CStatePntStr", "urEventTypes", "2.72.3", "mpm/include/rctypes.h", "9cc9fa86b2da3fdb0ba81569b5d7f94602db124c")]
    public enum CStatePntStr_urEventTypes_v2_72_3 {
        urEventTypeNone = 0,
        urEventLockout = 1,
        urEventArOk = 2,
        urEventCloseABR = 3,
        urEventOpCtrlOpen = 4,
        urEventOpCtrlClose = 5,
        urEventRenewLogChMsg = 6,
        urEventRenewLogComms = 7,
        urEventRenewLogEvent = 8,
        urEventRenewLogLdProf = 9,
        urEventRenewLogFltProf = 10,
        urEventRenewLogMalf = 11,
        urEventException = 12,
        /// <summary>
        /// Adding urEventSim at 13 pushes the end marker to 14. urEventSyncTime keeps 255, so only
        /// the marker changes.
        /// </summary>
        urEventSim = 13,
        urEventTypeLast = 14,
        urEventSyncTime = 255
    }

    [EnumVersion("CStatePntStr", "urEventTypes", "2.73.0", "mpm/include/rctypes.h", "b155fded430b6e3c3b7926ed37f20b4f476a02fe")]
    public enum CStatePntStr_urEventTypes_v2_73_0 {
        urEventTypeNone = 0,
        urEventLockout = 1,
        urEventArOk = 2,
        urEventCloseABR = 3,
        urEventOpCtrlOpen = 4,
        urEventOpCtrlClose = 5,
        urEventRenewLogChMsg = 6,
        urEventRenewLogComms = 7,
        urEventRenewLogEvent = 8,
        urEventRenewLogLdProf = 9,
        urEventRenewLogFltProf = 10,
        urEventRenewLogMalf = 11,
        urEventException = 12,
        urEventTypeLast = 13,
        /// <summary>
        /// As in 2.45.0, 13 is the end marker here, while the versions on either side, 2.72.3 and
        /// 2.74.0, use 13 for urEventSim.
        /// </summary>
        urEventSyncTime = 255
    }

    [EnumVersion("CStatePntStr", "urEventTypes", "2.74.0", "mpm/include/rctypes.h", "4a6bbabb1dbdc93f31bdb50f6be3b9a1b8f58a44")]
    public enum CStatePntStr_urEventTypes_v2_74_0 {
        urEventTypeNone = 0,
        urEventLockout = 1,
        urEventArOk = 2,
        urEventCloseABR = 3,
        urEventOpCtrlOpen = 4,
        urEventOpCtrlClose = 5,
        urEventRenewLogChMsg = 6,
        urEventRenewLogComms = 7,
        urEventRenewLogEvent = 8,
        urEventRenewLogLdProf = 9,
        urEventRenewLogFltProf = 10,
        urEventRenewLogMalf = 11,
        urEventException = 12,
        urEventSim = 13,
        urEventTypeLast = 14,
        urEventSyncTime = 255
    }
}
