using System;
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// This is the list for 2.57.4. It is the same as the current list up to UD12, but it has no
    /// ARLS counter and nothing above 165.
    /// </summary>
    [EnumVersion("", "dnp3BinCtTypes", "2.57.4",
        @"mpm/include/commspnts.h", "3f2c168cd997bffad8e0fe3487e49f53a27ebbe6")]
    public enum dnp3BinCtTypes_v2_57_4
    {
        /// <summary>
        /// Energy and communication counters are pairs from 0 to 53, with the low word on the even
        /// point.
        /// </summary>
        dnp3BinCtWaPlow = 0, ///<Total real energy, phase A, LSW decreasing
        dnp3BinCtWaPhigh, ///<Total real energy, phase A, MSW increasing Wh
        dnp3BinCtWbPlow, ///<Total real energy, phase B, LSW decreasing
        dnp3BinCtWbPhigh, ///<Total real energy, phase B, MSW increasing Wh
        dnp3BinCtWcPlow, ///<Total real energy, phase C, LSW decreasing
        dnp3BinCtWcPhigh, ///<Total real energy, phase C, MSW increasing Wh
        dnp3BinCtW3phPlow, ///<Total real energy, polyphase, LSW decreasing
        dnp3BinCtW3phPhigh, ///<Total real energy, polyphase, MSW increasing Wh
        dnp3BinCtEaPlow, ///<Total reactive energy, phase A, LSW decreasing
        dnp3BinCtEaPhigh, ///<Total reactive energy, phase A, MSW increasing VARh
        dnp3BinCtEbPlow, ///<Total reactive energy, phase B, LSW decreasing
        dnp3BinCtEbPhigh, ///<Total reactive energy, phase B, MSW increasing VARh
        dnp3BinCtEcPlow, ///<Total reactive energy, phase C, LSW decreasing
        dnp3BinCtEcPhigh, ///<Total reactive energy, phase C, MSW increasing VARh
        dnp3BinCtE3phPlow, ///<Total reactive energy, polyphase, LSW decreasing
        dnp3BinCtE3phPhigh, ///<Total reactive energy, polyphase, MSW increasing VARh
        dnp3BinCtWaMlow, ///<Total real energy (magnitude), phase A, LSW decreasing
        dnp3BinCtWaMhigh, ///<Total real energy (magnitude), phase A, MSW increasing Wh
        dnp3BinCtWbMlow, ///<Total real energy (magnitude), phase B, LSW decreasing
        dnp3BinCtWbMhigh, ///<Total real energy (magnitude), phase B, MSW increasing Wh
        dnp3BinCtWcMlow, ///<Total real energy (magnitude), phase C, LSW decreasing
        dnp3BinCtWcMhigh, ///<Total real energy (magnitude), phase C, MSW increasing Wh
        dnp3BinCtW3phMlow, ///<Total real energy (magnitude), polyphase, LSW decreasing
        dnp3BinCtW3phMhigh, ///<Total real energy (magnitude), polyphase, MSW increasing Wh
        dnp3BinCtEaMlow, ///<Total reactive energy (magnitude), phase A, LSW decreasing
        dnp3BinCtEaMhigh, ///<Total reactive energy (magnitude), phase A, MSW increasing VARh
        dnp3BinCtEbMlow, ///<Total reactive energy (magnitude), phase B, LSW decreasing
        dnp3BinCtEbMhigh, ///<Total reactive energy (magnitude), phase B, MSW increasing VARh
        dnp3BinCtEcMlow, ///<Total reactive energy (magnitude), phase C, LSW decreasing
        dnp3BinCtEcMhigh, ///<Total reactive energy (magnitude), phase C, MSW increasing VARh
        dnp3BinCtE3phMlow, ///<Total reactive energy (magnitude), polyphase, LSW decreasing
        dnp3BinCtE3phMhigh, ///<Total reactive energy (magnitude), polyphase, MSW increasing VARh
        dnp3BinCtTxFramesLow, ///<Frame transmitted counter, LSW decreasing
        dnp3BinCtTxFramesHigh, ///<Frame transmitted counter, MSW increasing VARh
        dnp3BinCtRxFramesLow, ///<Frame received counter, LSW decreasing
        dnp3BinCtRxFramesHigh, ///<Frame received counter, MSW increasing VARh
        dnp3BinCtTxBytesLow, ///<Byte transmitted counter, LSW decreasing
        dnp3BinCtTxBytesHigh, ///<Byte transmitted counter, MSW increasing VARh
        dnp3BinCtRxBytesLow, ///<Byte received counter, LSW decreasing
        dnp3BinCtRxBytesHigh, ///<Byte received counter, MSW increasing VARh
        dnp3BinCtIPTxDatagramsLow, ///<Transmit IP datagrams counter, LSW decreasing
        dnp3BinCtIPTxDatagramsHigh, ///<Transmit IP datagrams counter, MSW increasing VARh
        dnp3BinCtIPRxDatagramsLow, ///<Receive IP datagrams counter, LSW decreasing
        dnp3BinCtIPRxDatagramsHigh, ///<Receive IP datagrams counter, MSW increasing VARh
        dnp3BinCtTCPTxSegmentsLow, ///<Transmit TCP segments counter, LSW decreasing
        dnp3BinCtTCPTxSegmentsHigh, ///<Transmit TCP segments counter, MSW increasing VARh
        dnp3BinCtTCPRxSegmentsLow, ///<Receive TCP segments counter, LSW decreasing
        dnp3BinCtTCPRxSegmentsHigh, ///<Receive TCP segments counter, MSW increasing VARh
        dnp3BinCtTCPReTxLow, ///<Retransmit TCP segments counter, LSW decreasing
        dnp3BinCtTCPReTxHigh, ///<Retransmit TCP segments counter, MSW increasing VARh
        dnp3BinCtPPPTxPacketsLow, ///<Transmit PPP packets counter, LSW decreasing
        dnp3BinCtPPPTxPacketsHigh, ///<Transmit PPP packets counter, MSW increasing VARh
        dnp3BinCtPPPRxPacketsLow, ///<Receive PPP packets counter, LSW decreasing
        dnp3BinCtPPPRxPacketsHigh, ///<Receive PPP packets counter, MSW increasing VARh
        dnp3BinCtWaP, ///<Real Power, phase A, kW
        dnp3BinCtWbP, ///<Real Power, phase B, kW
        dnp3BinCtWcP, ///<Real Power, phase C, kW
        dnp3BinCtW3phP, ///<Real Power, polyphase, kW
        dnp3BinCtEaP, ///<Reactive Power, phase A, kVar
        dnp3BinCtEbP, ///<Reactive Power, phase B, kVar
        dnp3BinCtEcP, ///<Reactive Power, phase C, kVar
        dnp3BinCtE3phP, ///<Reactive Power, polyphase, kVar
        dnp3BinCtWaM, ///<Real Power, phase A, kW
        dnp3BinCtWbM, ///<Real Power, phase B, kW
        dnp3BinCtWcM, ///<Real Power, phase C, kW
        dnp3BinCtW3phM, ///<Real Power, polyphase, kW
        dnp3BinCtEaM, ///<Reactive Power, phase A, kVar
        dnp3BinCtEbM, ///<Reactive Power, phase B, kVar
        dnp3BinCtEcM, ///<Reactive Power, phase C, kVar
        dnp3BinCtE3phM, ///<Reactive Power, polyphase, kVar
        dnp3BinCtBFTrips, ///<OC & SEF Abnormal Restoration Emergency Trips (BF)
        dnp3BinCtOCTrips, ///<Overcurent Normal Trips (OC)
        dnp3BinCtEFTrips, ///<Earth Fault Normal Trips (EF)
        dnp3BinCtSEFTrips, ///<Sensitive Earth Fault Normal Trips (SEF)
        dnp3BinCtVUTrips, ///<Voltage Unbalance Normal Trips (VU)
        dnp3BinCtCUTrips, ///<Current Unbalance Normal Trips (CU)
        dnp3BinCtUVTrips, ///<Undervoltage Normal Trips (UV)
        /// <summary>
        /// OVTrips is pinned to 162, outside the dense range.
        /// </summary>
        dnp3BinCtOVTrips = 162,  ///<Overvoltage Normal Trips (OV)
        /// <summary>
        /// UFTrips must be pinned back to 77. Without it, counting would go on from 162 and give
        /// 163, which AROVReclosures also holds.
        /// </summary>
        dnp3BinCtUFTrips = 77, ///<Underfrequency Normal Trips (UF)
        /// <summary>
        /// OFTrips is pinned to 164. It is new compared with 2.50.0.
        /// </summary>
        dnp3BinCtOFTrips = 164, ///<Overfrequency Normal Trips (OF)
        /// <summary>
        /// LSTrips is pinned to 78. Members that follow count on to AROC 79, ARSEF 80 and ARUV 81.
        /// </summary>
        dnp3BinCtLSTrips = 78, ///<Loss of Supply Normal Trips (LS) 
        dnp3BinCtAROCReclosures, ///<OC Reclosures
        dnp3BinCtARSEFReclosures, ///<SEF Reclosures
        dnp3BinCtARUVReclosures, ///<UV Reclosures
        /// <summary>
        /// AROVReclosures is pinned to 163.
        /// </summary>
        dnp3BinCtAROVReclosures = 163, ///<OV Reclosures
        /// <summary>
        /// ARUFReclosures is pinned back to 82.
        /// </summary>
        dnp3BinCtARUFReclosures = 82, ///<UF Reclosures
        /// <summary>
        /// AROFReclosures is pinned to 165. It is new compared with 2.50.0.
        /// </summary>
        dnp3BinCtAROFReclosures = 165, ///<OF Reclosures
        /// <summary>
        /// ABRReclosures is pinned to 83 so that the rest count on to UD12 at 123. Without the
        /// value it would follow 165 and move every later point.
        /// </summary>
        dnp3BinCtABRReclosures = 83, ///<ABR Reclosures
        dnp3BinCtTotalCO, ///<OC & SEF Emergency APR and EF Instant Trips
        dnp3BinCtMechWear, ///<Mechanism Wear Estimate
        dnp3BinCtContactWear, ///<Contact Wear Estimate
        dnp3BinCtFillingLdProf, ///<Dynamic load profile buffer filling in %
        dnp3BinCtFillingLogEvent, ///<Dynamic events buffer filling in %
        dnp3BinCtFillingFltProf, ///<Dynamic fault profile buffer filling in %
        dnp3BinCtFillingLogMalf, ///<Dynamic malfunction buffer filling in %
        dnp3BinCtFillingLogChMsg, ///<Dynamic change message buffer filling in %
        dnp3BinCtFillingLogComms, ///<Dynamic comms buffer filling in %
        dnp3BinCtTxFrames, ///<Frame transmitted counter
        dnp3BinCtRxrames, ///<Frame received counter
        dnp3BinCtTxBytes, ///<Bytes transmitted counter
        dnp3BinCtRxBytes, ///<Bytes received counter
        dnp3BinCtCRCErrors, ///<CRC errors
        dnp3BinCtTimeouts, ///<Timeouts
        dnp3BinCtExceptionResponses, ///<Exception responses
        dnp3BinCtUnsolicitedResponses, ///<Unsolicited Responses
        dnp3BinCtClass1BufferFilling, ///<Class 1 event buffer arrocupation %
        dnp3BinCtClass2BufferFilling, ///<Class 2 event buffer arrocupation %
        dnp3BinCtClass3BufferFilling, ///<Class 3 event buffer arrocupation %
        dnp3BinCollisions, ///.Collisions (number)
        dnp3BinCtCallAttempts, ///<Call attempts number
        dnp3BinCtCallUnAnswered, ///<Call unanswered number
        dnp3BinCtCallBusy, ///<Call busy number
        dnp3BinCtCallDropOuts, ///<Call drop outs number
        dnp3BinCtIPCRCerrors, ///<IP protocol errors counter
        dnp3BinCtTCPCRCerrors, ///<TCP protocol errors counter
        dnp3BinCtPPPCRCerrors, ///<PPP protocol errors counter
        /// <summary>
        /// UD1 to UD12 are 112 to 123.
        /// </summary>
        dnp3BinCtUD1, ///<ANALOG UD SIGNED 1
        dnp3BinCtUD2, ///<ANALOG UD SIGNED 2
        dnp3BinCtUD3, ///<ANALOG UD SIGNED 3
        dnp3BinCtUD4, ///<ANALOG UD SIGNED 4
        dnp3BinCtUD5, ///<ANALOG UD SIGNED 5
        dnp3BinCtUD6, ///<ANALOG UD SIGNED 6
        dnp3BinCtUD7, ///<ANALOG UD SIGNED 7
        dnp3BinCtUD8, ///<ANALOG UD SIGNED 8
        dnp3BinCtUD9, ///<ANALOG UD SIGNED 9
        dnp3BinCtUD10, ///<ANALOG UD SIGNED 10
        dnp3BinCtUD11, ///<ANALOG UD SIGNED 11
        dnp3BinCtUD12, ///<ANALOG UD SIGNED 12
		
        /// <summary>
        /// TypeLast is 124. It comes after UD12, not after the highest point, 165, so it does not
        /// bound the pinned OV and OF points.
        /// </summary>
        dnp3BinCtTypeLast, ///<Final identifier
    }
}
