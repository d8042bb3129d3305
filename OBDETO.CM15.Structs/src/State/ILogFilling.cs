/*
 * Seven read-only int properties give the last record index of each of seven logs, from the event
 * log to oscillograms.
 */
namespace OBDETO.CM15.Structs.State
{
    interface ILogFilling
    {
        int EventLogLastRecordIdx { get; }
        int FaultProfileLastRecordIdx { get; }
        int MalfunctionLogLastRecordIdx { get; }
        int LoadProfileLastRecordIdx { get; }
        int ChangeMessagesLastRecordIdx { get; }
        int CommsLogLastRecordIdx { get; }
        int OscillogramLastRecordIdx { get; }
    }
}
