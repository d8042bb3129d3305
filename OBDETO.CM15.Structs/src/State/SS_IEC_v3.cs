using System;
using System.Linq;
using System.Runtime.InteropServices;
namespace OBDETO.CM15.Structs.State
{
    /// <summary>
    /// Fixed record for data group 2012 with no padding (Pack = 1), so the byte image is sixteen
    /// 4-byte fields in this order, 64 bytes in all. Reordering, inserting or retyping a field
    /// shifts every later offset and misreads the record. Each 64-bit event time is split into a
    /// Low then a High half; combine as ((ulong)High &lt;&lt; 32) | Low, e.g. High 1 and Low 5 give
    /// 4294967301. The last field carries version tag 3 and the rest version 1, so a shorter older
    /// record ends before it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct SS_IEC_v3
    {
        /// Number of transmitted frames
        [DataPoint(2012, 50, eVT.u32, 1)]
        public UInt32 TransmittedFrames;        // Number of transmitted frames
        /// Number of received frames
        [DataPoint(2012, 51, eVT.u32, 1)]
        public UInt32 ReceivedFrames;      // Number of received frames
        /// Number of CRC errors
        [DataPoint(2012, 52, eVT.u32, 1)]
        public UInt32 CRCerrors;        // Number of CRC errors
        /// Low 4 bytes of the last transmitted frame time
        [DataPoint(2012, 53, eVT.u32, 1)]
        public UInt32 LastTransmittedFrameTimeLow;    // Low 4 bytes of the last transmitted frame time
        /// High 4 bytes of the last transmitted frame time
        [DataPoint(2012, 54, eVT.u32, 1)]
        public UInt32 LastTransmittedFrameTimeHigh;   // High 4 bytes of the last transmitted frame time
        /// Low 4 bytes of the last received frame time
        [DataPoint(2012, 55, eVT.u32, 1)]
        public UInt32 LastReceivedFrameTimeLow;    // Low 4 bytes of the last received frame time
        /// High 4 bytes of the last received frame time
        [DataPoint(2012, 56, eVT.u32, 1)]
        public UInt32 LastReceivedFrameTimeHigh;   // High 4 bytes of the last received frame time
        /// Low 4 bytes of the last CRC error time
        [DataPoint(2012, 57, eVT.u32, 1)]
        public UInt32 LastCRCerrorTimeLow;   // Low 4 bytes of the last CRC error time
        /// High 4 bytes of the last CRC error time
        [DataPoint(2012, 58, eVT.u32, 1)]
        public UInt32 LastCRCerrorTimeHigh;  // High 4 bytes of the last CRC error time
        /// Number of timeouts in MODBUS session
        [DataPoint(2012, 59, eVT.u32, 1)]
        public UInt32 Timeouts;       // Number of timeouts in MODBUS session
        /// Number of spontaneous requests from FCM
        [DataPoint(2012, 60, eVT.u32, 1)]
        public UInt32 Spontaneous;    // Number of spontaneous requests from FCM
        /// Low 4 bytes of the last timeout in MODBUS session
        [DataPoint(2012, 61, eVT.u32, 1)]
        public UInt32 LastTimeoutTimeLow;  // Low 4 bytes of the last timeout in MODBUS session
        /// High 4 bytes of the last timeout in MODBUS session
        [DataPoint(2012, 62, eVT.u32, 1)]
        public UInt32 LastTimeoutTimeHigh; // High 4 bytes of the last timeout in MODBUS session
        /// Low 4 bytes of the last spontaneous response time
        [DataPoint(2012, 63, eVT.u32, 1)]
        public UInt32 LastSpontaneousResponseTimeLow; // Low 4 bytes of the last spontaneous response time
        /// High 4 bytes of the last spontaneous response time
        [DataPoint(2012, 64, eVT.u32, 1)]
        public UInt32 LastSpontaneousResponseTimeHigh;    // High 4 bytes of the last spontaneous response time
        /// Spontaneous events buffer filling in percent
        [DataPoint(2012, 65, eVT.u32, 3)]
        public UInt32 SpontaneousBufferFilling;    // Spontaneous events buffer filling in percent
    };
}
