/*
 * Defines the comms log record contract, an event code with four unsigned parameters, and the code
 * tables used to read them.
 */
using CYDENOR.Common;

namespace OBDETO.CM15.Structs.Logs.CommsLog
{
    interface ICommsLogRec :ILogRec
    {
        uint Event { get; }
        uint Par1 { get; }
        uint Par2 { get; }
        uint Par3 { get; }
        uint Par4 { get; }
    }

    /// <summary>
    /// IpAddress and EndReason alias IP (4) and Reasons (1); DeviceClass to IncorrectDataSet extend
    /// the range with 5 to 7.
    /// </summary>
    enum eCommsLogInfo
    {
        Protocols = 0,
        Reasons = 1,
        UserRights = 2,
        Frames = 3,
        IP = 4,

        // Names the comms log decoder (009) switches on
        IpAddress = IP,
        EndReason = Reasons,
        DeviceClass = 5,
        DoubleInt = 6,
        IncorrectDataSet = 7
    }
    enum eCommsLogMsg
    {
        Undef = 0,
        TCI_session_started = 1,
        TCI_session_completed = 2,
        TCI_protocol_restart = 3,
        TCI_UR_initiated = 4,
        TCI_UR_confirmed = 5,
        TCI_UR_failed = 6,
        TCI_refusal_of_command_execution = 7,
        MMI_user_authenticated = 8,
        MMI_authentication_failed = 9,
        PCI_user_authenticated = 10,
        PCI_authentication_failed = 11,
        PCI_refusal_of_command_execution = 12,
        TDI_refusal_of_command_execution = 13,
        IOI_refusal_of_command_execution = 14,
        MMI_refusal_of_command_execution = 15,
        TCI_authentication_failed = 16,

        SetDataSet = 17
    }
    /// <summary>
    /// Numbered from 1, so Param1 to Param4 line up with Par1 to Par4 by number.
    /// </summary>
    enum eCommsLogParam
    {
        Param1 = 1,
        Param2 = 2,
        Param3 = 3,
        Param4 = 4
    };
}
