/*
 * Eighteen UInt32 counters and time words of data point group 2012, entries 32 to 49, packed
 * without padding into 72 bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.State
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct SS_DNP3_v1
    {
        [DataPoint(2012, 32, eVT.u32, 1)]
        public UInt32 TransmittedFrames;
        [DataPoint(2012, 33, eVT.u32, 1)]
        public UInt32 ReceivedFrames;
        [DataPoint(2012, 34, eVT.u32, 1)]
        public UInt32 CRCerrors;
        /// <summary>
        /// Times are held as pairs of UInt32 fields, Low first and High at the next entry; here
        /// they are entries 35 and 36, at offsets 12 and 16.
        /// </summary>
        [DataPoint(2012, 35, eVT.u32, 1)]
        public UInt32 LastTransmittedFrameTimeLow;
        [DataPoint(2012, 36, eVT.u32, 1)]
        public UInt32 LastTransmittedFrameTimeHigh;
        [DataPoint(2012, 37, eVT.u32, 1)]
        public UInt32 LastReceivedFrameTimeLow;
        [DataPoint(2012, 38, eVT.u32, 1)]
        public UInt32 LastReceivedFrameTimeHigh;
        [DataPoint(2012, 39, eVT.u32, 1)]
        public UInt32 LastCRCerrorTimeLow;
        [DataPoint(2012, 40, eVT.u32, 1)]
        public UInt32 LastCRCerrorTimeHigh;
        /// <summary>
        /// Entry 41, at offset 36, is the last field whose position SS_IEC_v1 shares; from here on
        /// the two layouts diverge.
        /// </summary>
        [DataPoint(2012, 41, eVT.u32, 1)]
        public UInt32 Timeouts;
        [DataPoint(2012, 42, eVT.u32, 1)]
        public UInt32 UnsolicitedResponses;
        /// <summary>
        /// Entries 43 to 45, at offsets 44 to 52, are three buffer counters that have no
        /// counterpart in SS_IEC_v1.
        /// </summary>
        [DataPoint(2012, 43, eVT.u32, 1)]
        public UInt32 Class1BufferFilling;
        [DataPoint(2012, 44, eVT.u32, 1)]
        public UInt32 Class2BufferFilling;
        [DataPoint(2012, 45, eVT.u32, 1)]
        public UInt32 Class3BufferFilling;
        [DataPoint(2012, 46, eVT.u32, 1)]
        public UInt32 LastTimeoutTimeLow;
        [DataPoint(2012, 47, eVT.u32, 1)]
        public UInt32 LastTimeoutTimeHigh;
        [DataPoint(2012, 48, eVT.u32, 1)]
        public UInt32 LastUnsolicitedResponseTimeLow;
        [DataPoint(2012, 49, eVT.u32, 1)]
        public UInt32 LastUnsolicitedResponseTimeHigh;
    }
}
