/*
 * Gives names to the numeric comms event codes of the 2.76.35 log layout, and EnumVersion tags the
 * enum with the group name eventLogCommsTypes and that version string. The codes run in blocks by
 * event kind: command refusal, session start, session end, auth ok and auth failed, each for the
 * MMI, IOI, PCI, TCI and TDI suffixes. Restart and the three UR kinds follow for PCI, TCI and TDI
 * only.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("", "eventLogCommsTypes", "2.76.35", "mpm/include/rclogs.h", "TELCOMMS (2.76.35)-(02.09.2020)")]
    public enum eventLogCommsTypes_v2_76_35
    {
        eventLogCommsCmdRefusalMMI = 0,
        eventLogCommsCmdRefusalIOI = 1,
        eventLogCommsCmdRefusalPCI = 2,
        eventLogCommsCmdRefusalTCI = 3,
        eventLogCommsCmdRefusalTDI = 4,
        /// <summary>
        /// The numbering jumps from 4 to 10, so codes 5 to 9 have no name, and a raw 7 cast to this
        /// enum gives an unnamed value.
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
        /// One past the highest real code, 42, and not an event itself.
        /// </summary>
        eventLogCommsTypeLast = 43,

        /// <summary>
        /// Alias that shares value 3 with CmdRefusalTCI, so Enum.GetName(3) may return either name.
        /// </summary>
        eventLogCommsCmdRefusalTCI1 = eventLogCommsCmdRefusalTCI,
    }
}
