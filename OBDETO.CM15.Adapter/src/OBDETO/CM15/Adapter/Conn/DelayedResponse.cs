/*
 * Holds a response that is kept for later delivery: the connection and request ids, the DS/DP
 * pair, the device logical number and the payload, stamped with the time it was created.
 */
using System;
using System.Net.Sockets;
using Protocol = OBDETO.CM15.Adapter.Protocol;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Adapter.Properties;

using OpenSSL.Crypto;
using OpenSSL.SSL;
using OpenSSL.Core;
using OpenSSL.X509;
using OBDETO.CM15.Structs.Logs;

using OBDETO.CM15.Adapter;
using OBDETO.CM15.Adapter.Conn.Args;

namespace OBDETO.CM15.Adapter.Conn
{
    internal class DelayedResponse
    {
        /// <summary>
        /// This is the only member that can change after construction, because the other fields are
        /// readonly.
        /// </summary>
        public uint ConnectionId { get; set; }
        public readonly int RequestId;
        public readonly DateTime Time;
        public readonly DSDP DSDP;
        public readonly byte DevLogicalNo;
        public readonly byte[] Data;

        public DelayedResponse(uint connectionId, int requestId, DSDP dsdp, byte devLogicalNo, byte[] data) 
        {
            Time = DateTime.Now;
            ConnectionId = connectionId;
            DSDP = dsdp;
            RequestId = requestId;
            DevLogicalNo = devLogicalNo;
            // A null payload is stored as an empty array, so Data is never null.
            Data = data != null ? data : new byte[0];
        }
    }
}
