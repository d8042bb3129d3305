/*
 * Gives names to the comms event codes of the 2.76.69 layout, which runs without a gap from 0 to
 * 36. The same names carry other numbers here than in the 2.76.35, 2.77.3 and 2.77.42 enums. For
 * example, SessionStartedMMI is 5 here but 11 in those, so a raw code must be read with the enum
 * of its own version.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("", "eventLogCommsTypes", "2.76.69", "mpm/include/rclogs.h", "TELCOMMS (2.76.69)-(11.06.2020)")]
    public enum eventLogCommsTypes_v2_76_69 //v2.76.69
    {
        eventLogCommsCmdRefusalMMI = 0,
        eventLogCommsCmdRefusalIOI = 1,
        eventLogCommsCmdRefusalPCI = 2,
        eventLogCommsCmdRefusalTCI = 3,
        eventLogCommsCmdRefusalTDI = 4,
        /// <summary>
        /// Follows straight on from the refusal codes, because this layout has no VIOM refusal and
        /// no gap.
        /// </summary>
        eventLogCommsSessionStartedMMI = 5,
        eventLogCommsSessionStartedIOI = 6,
        eventLogCommsSessionStartedPCI = 7,
        eventLogCommsSessionStartedTCI = 8,
        eventLogCommsSessionStartedTDI = 9,
        eventLogCommsSessionCompletedMMI = 10,
        eventLogCommsSessionCompletedIOI = 11,
        eventLogCommsSessionCompletedPCI = 12,
        eventLogCommsSessionCompletedTCI = 13,
        eventLogCommsSessionCompletedTDI = 14,
        eventLogCommsAuthOkMMI = 15,
        eventLogCommsAuthOkIOI = 16,
        eventLogCommsAuthOkPCI = 17,
        eventLogCommsAuthOkTCI = 18,
        eventLogCommsAuthOkTDI = 19,
        eventLogCommsAuthFailedMMI = 20,
        eventLogCommsAuthFailedIOI = 21,
        eventLogCommsAuthFailedPCI = 22,
        eventLogCommsAuthFailedTCI = 23,
        eventLogCommsAuthFailedTDI = 24,
        eventLogCommsRestartPCI = 25,
        eventLogCommsRestartTCI = 26,
        eventLogCommsRestartTDI = 27,
        eventLogCommsURinitiatedPCI = 28,
        eventLogCommsURinitiatedTCI = 29,
        eventLogCommsURinitiatedTDI = 30,
        eventLogCommsURconfirmedPCI = 31,
        eventLogCommsURconfirmedTCI = 32,
        eventLogCommsURconfirmedTDI = 33,
        eventLogCommsURfailedPCI = 34,
        eventLogCommsURfailedTCI = 35,
        eventLogCommsURfailedTDI = 36,
        /// <summary>
        /// One past the highest code, 36, so 37 names no event.
        /// </summary>
        eventLogCommsTypeLast = 37,

        /// <summary>
        /// Alias for value 3, the same as CmdRefusalTCI, so a name lookup on 3 may give either one.
        /// </summary>
        eventLogCommsCmdRefusalTCI1 = eventLogCommsCmdRefusalTCI,
    }
}
