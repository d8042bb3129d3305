/*
 * Holds the arguments of a log-read request: the command and connection id from the base class,
 * plus an optional record id to start reading from.
 */
using OBDETO.CM15.Structs;
using OBDETO.CM15.Structs.Logs;

namespace OBDETO.CM15.Adapter.Conn.Args
{
    internal class ReadLogArgs : RequestArgs
    {
        public readonly LogRecId RecIdFrom;

        public ReadLogArgs(eCmd cmd, uint connectionId, LogRecId recIdFrom)
            : base(cmd, connectionId)
        {
            RecIdFrom = recIdFrom;
        }

        public override string ToString()
        {
            string text = string.Format("Read log: {0}, connId={1}", Command, ConnectionId);
            // The start record id is added only when it is not empty, and no separator comes
            // before the "startForm:" text.
            if (!RecIdFrom.IsEmpty) text = text + "startForm:" + RecIdFrom.ToString();
            return text;
        }
    }
}
