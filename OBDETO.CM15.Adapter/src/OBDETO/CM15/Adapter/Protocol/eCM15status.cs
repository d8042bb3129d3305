using System;

namespace OBDETO.CM15.Adapter.Protocol
{
    /// <summary>
    /// OK through ArcProtBlocked take implicit values 0-25, so inserting or reordering there
    /// renumbers them; every value here stays within 0-255.
    /// </summary>
    public enum eCM15status
    {
        OK,                         // No err (recloser response)
        Success = OK,
        InvalidControlMode,         // Recloser is in Remote mode
        ProtActive,                 // Protection control is active
        ProtOn,                     // Protection is on
        BtnDisabled,                // Control button is disabled by AMEDIT
        ErrDataSet,                 // Error in data set (in data set response)
        ErrDataPoint,               // Error in data point (in data set response)
        ErrInterface,               // Error in data interface
        ErrStngsOrder,              // Settings write/read order corrupted or data not sent
        ErrStngsTimeout,            // Settings write/read command message or response timeout
        Error_Timed_Out = ErrStngsTimeout,
        ErrCommand,                 // Control button command failed
        ErrUpoladSoftware,          // Uploading software failed
        ErrApplySoftware,           // Applying software failed
        WrongFw_SBM,                // SBM Firmware incompatible with DSP Firmware
        WrongFw_CPM,                // CPM Firmware incompatible with DSP Firmware
        WrongFw_DRVM,               // DRVM Firmware incompatible with DSP Firmware
        WrongFw_IOM,                // IOM Firmware incompatible with DSP Firmware
        WrongFw_HOST,               // HOST Firmware incompatible with DSP Firmware
        WrongFw_DSP,                // DSP Firmware
        WrongFw_COMMS,              // DSP Firmware
        Undef,                      // Undefined status
        HLon,                       // Hot Line marker is on
        MI_blocked,                 // MI is blocked
        RI_blocked,                 // RI is blocked
        AlreadyAssigned,            // Already assigned (Repeat)
        ArcProtBlocked,             // Arc protection is blocked
        /// <summary>
        /// Explicit 30 leaves 26-29 unassigned; the next members count up 31 to 34.
        /// </summary>
        BlockedByCCV = 30,          // Blocked by CCV (Close circuit validation)
        BlockCloseIOI,              // Cannot perform a close operation, IOI
        OutOfRange,                 // Out of range
        LossOfAuxiliarySupply,      // Loss of Auxiliary Supply
        WrongObjVer,                // Wrong Object version
        /// <summary>
        /// 35 stays unassigned; the members after this count up 37 to 42.
        /// </summary>
        SelectEarthedAndCableHot = 36,   // Select 'Earthed and cable dead' or 'Cable hot'
        WrongFw_MENU,               // MENU Firmware incompatible with DSP Firmware
        ResetRejectCBfailure,       // Reset Rejected - CB Failure
        CloseRejected_CB_is_LockedOut,          // Close Rejected - CB is Locked Out
        CloseRejected_Blocked_by_VRC,           // Close Rejected - Close Operation Blocked by VRC
        ResetReject_CB_Manually_Locked,         // Reset Rejected - CB is Locked Out (Control Inhibit) Manually
        CmdTxTimeExceeded,                      // Command Tx Timenout Activated

        /// <summary>
        /// Explicit 80, so 43-79 are unassigned.
        /// </summary>
        RC_does_not_respond = 80,   // Recloser does not respond

        //extras

        ErrTrySetTimeToFeeder = 0xF8,   // timestamp differs drastically


        /// <summary>
        /// Follows 0xF8 (248) above, so 248-255 form one block of explicitly numbered codes.
        /// </summary>
        ErrDataNotApplied = 249,        // settings data not yet applied to CM15 have settings mode ended
        ErrLongLenNonWrite = 250,       // log length is long for UDP protocol
        ErrPktProcessTimeout = 251,     // Packet is too long to be processed. Segmentation is needed.
        ErrFragmentTimeout = 252,       // Fragment sending timeout during transfer
        ErrPktProcessIsLong = 253,      // Packet is long to be processed, prepare for segmentation
        ErrUnknown = 254,               // Unknown error. NOTE: unlike other codes, this code is synthesized by this module, not CM15.
        Fail = ErrUnknown,              // request not sent (no such device on the link); synthesized by this module
        ErrExternal = 255,
        CM15CommandSucceeded = OK       // spelling used by 007 (CM15Session): the command succeeded
    }
 }
