/*
 * Declares a malfunction log record: ILogRec plus three one-byte fields.
 */
using System;

namespace OBDETO.CM15.Structs.Logs.MalfunctionLog
{
    interface IMalfLogRec : ILogRec
    {
        byte Event {  get; }
        byte Param {  get; }
        byte Type {  get; }
    }
}
