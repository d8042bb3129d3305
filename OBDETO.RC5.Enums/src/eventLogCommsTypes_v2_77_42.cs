/*
 * Gives names to the comms event codes of the 2.77.42 layout, marked by EnumVersion as
 * eventLogCommsTypes with that version. Member for member it has the same numbers as the 2.77.3
 * and 2.76.35 enums, and it differs from 2.76.69, whose codes have no gap and end at 36.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("", "eventLogCommsTypes", "2.77.42", "mpm/include/rclogs.h", "TELCOMMS (2.77.42)-(24.09.2021)")]
    public enum eventLogCommsTypes_v2_77_42//v2.77.42
    {
        eventLogCommsCmdRefusalMMI = 0,
        eventLogCommsCmdRefusalIOI = 1,
        eventLogCommsCmdRefusalPCI = 2,
        eventLogCommsCmdRefusalTCI = 3,
        eventLogCommsCmdRefusalTDI = 4,
        /// <summary>
        /// The VIOM refusal sits at 10, which leaves codes 5 to 9 unnamed. A raw 6 therefore casts
        /// to an undefined value.
        /// </summary>
        eventLogCommsCmdRefusalVIOM = 10,
        eventLogCommsSessionStartedMMI = 11,
        eventLogCommsSessionStartedIOI = 12,
        eventLogCommsSessionStartedPCI = 13,
        eventLogCommsSessionStartedTCI = 14,
        eventLogCommsSessionStartedTDI = 15,
        eventLogCommsSessionCompletedMMI = 16,
        eventLogCommsSessionCompletedIOI = 17,
        eventLogCommsSessionCompletedPCI = 18,
        eventLogCommsSessionCompletedTCI = 19,
        eventLogCommsSessionCompletedTDI = 20,
        eventLogCommsAuthOkMMI = 21,
        eventLogCommsAuthOkIOI = 22,
        eventLogCommsAuthOkPCI = 23,
        eventLogCommsAuthOkTCI = 24,
        eventLogCommsAuthOkTDI = 25,
        eventLogCommsAuthFailedMMI = 26,
        eventLogCommsAuthFailedIOI = 27,
        eventLogCommsAuthFailedPCI = 28,
        eventLogCommsAuthFailedTCI = 29,
        eventLogCommsAuthFailedTDI = 30,
        eventLogCommsRestartPCI = 31,
        eventLogCommsRestartTCI = 32,
        eventLogCommsRestartTDI = 33,
        eventLogCommsURinitiatedPCI = 34,
        eventLogCommsURinitiatedTCI = 35,
        eventLogCommsURinitiatedTDI = 36,
        eventLogCommsURconfirmedPCI = 37,
        eventLogCommsURconfirmedTCI = 38,
        eventLogCommsURconfirmedTDI = 39,
        eventLogCommsURfailedPCI = 40,
        eventLogCommsURfailedTCI = 41,
        eventLogCommsURfailedTDI = 42,
        /// <summary>
        /// One past the highest real code, 42, not an event of its own.
        /// </summary>
        eventLogCommsTypeLast = 43,

        /// <summary>
        /// Alias with value 3, shared with CmdRefusalTCI, so Enum.GetName on 3 may give either
        /// name.
        /// </summary>
        eventLogCommsCmdRefusalTCI1 = eventLogCommsCmdRefusalTCI,
    }
}
