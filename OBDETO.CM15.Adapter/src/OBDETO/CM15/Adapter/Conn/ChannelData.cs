/*
 * Carries one notification's header fields (type, connection id, DSDP, request id, fragment count
 * and number) plus an optional byte payload; the constructor sets every field and Clear blanks
 * them all.
 */
using System;
using OBDETO.CM15.Adapter.Protocol;

namespace OBDETO.CM15.Adapter.Conn
{
    internal class ChannelData
    {
        /// <summary>
        /// Optional arguments default to zero and null, so a notification without a payload or
        /// fragments needs only type, connection and DSDP.
        /// </summary>
        internal ChannelData(eNotifyType type, uint connectionId, OBDETO.CM15.Structs.DSDP dsdp, 
            ushort requestId = 0, BytesStream data = null, 
            int fragmentCount = 0, int fragmentNo = 0)
        {
            this.Type = type;
            this.ConnectionId = connectionId;
            this.DSDP = dsdp;
            this.RequestId = requestId;
            this.Data = data;
            this.FragmentCount = fragmentCount;
            this.FragmentNo = fragmentNo;
        }

        public eNotifyType Type { get; private set; }
        public OBDETO.CM15.Structs.DSDP DSDP { get; private set; }
        public uint ConnectionId { get; private set; }
        public ushort RequestId { get; private set; }
        public int FragmentCount { get; private set; }
        public int FragmentNo { get; private set; }
        /// <summary>
        /// Unlike the other properties, this can be set by other code in the assembly, so the
        /// payload can be replaced after construction.
        /// </summary>
        internal BytesStream Data { get; set; }

        /// <summary>
        /// Sets Type to Undefined, numbers to zero, Data to null and DSDP to a new default
        /// instance.
        /// </summary>
        public void Clear()
        {
            this.ConnectionId = 0;
            this.Type = eNotifyType.Undefined;
            this.DSDP = new OBDETO.CM15.Structs.DSDP();
            this.RequestId = 0;
            this.Data = null;
            this.FragmentCount = 0;
            this.FragmentNo = 0;
        }
    }
}
