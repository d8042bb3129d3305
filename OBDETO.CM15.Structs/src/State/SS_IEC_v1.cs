/*
 * Fifteen UInt32 fields of data point group 2012, entries 50 to 64, packed into 60 bytes; the
 * numbering starts right after 49, the last entry of SS_DNP3_v1.
 */
using System;
using System.Runtime.InteropServices;


namespace OBDETO.CM15.Structs.State
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SS_IEC_v1
    {
        [DataPoint(2012, 50, eVT.u32, 1)]
        public UInt32 TransmittedFrames;
        [DataPoint(2012, 51, eVT.u32, 1)]
        public UInt32 ReceivedFrames;
        [DataPoint(2012, 52, eVT.u32, 1)]
        public UInt32 CRCerrors;
        [DataPoint(2012, 53, eVT.u32, 1)]
        public UInt32 LastTransmittedFrameTimeLow;
        [DataPoint(2012, 54, eVT.u32, 1)]
        public UInt32 LastTransmittedFrameTimeHigh;
        [DataPoint(2012, 55, eVT.u32, 1)]
        public UInt32 LastReceivedFrameTimeLow;
        [DataPoint(2012, 56, eVT.u32, 1)]
        public UInt32 LastReceivedFrameTimeHigh;
        [DataPoint(2012, 57, eVT.u32, 1)]
        public UInt32 LastCRCerrorTimeLow;
        [DataPoint(2012, 58, eVT.u32, 1)]
        public UInt32 LastCRCerrorTimeHigh;
        [DataPoint(2012, 59, eVT.u32, 1)]
        public UInt32 Timeouts;
        /// <summary>
        /// From here the layout departs from SS_DNP3_v1. A single Spontaneous counter at offset 40
        /// stands where that struct has a response counter and three buffer counters, so every
        /// offset after Timeouts differs between the two structs.
        /// </summary>
        [DataPoint(2012, 60, eVT.u32, 1)]
        public UInt32 Spontaneous;
        [DataPoint(2012, 61, eVT.u32, 1)]
        public UInt32 LastTimeoutTimeLow;
        [DataPoint(2012, 62, eVT.u32, 1)]
        public UInt32 LastTimeoutTimeHigh;
        [DataPoint(2012, 63, eVT.u32, 1)]
        public UInt32 LastSpontaneousResponseTimeLow;
        [DataPoint(2012, 64, eVT.u32, 1)]
        public UInt32 LastSpontaneousResponseTimeHigh;
    }
}
