using System;
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// This is the current point list. It has the same members and numbers as
    /// dnp3BinCtTypes_v2_84_1, which the attribute names. A member that keeps its name should keep
    /// its number here and in every versioned list, so that settings saved under one firmware map
    /// to the same point under another. Only append members or pin them with explicit values; never
    /// renumber.
    /// </summary>
    [EnumLastVersion(typeof(dnp3BinCtTypes_v2_84_1))]
    public enum dnp3BinCtTypes_LastVer
    {
        /// <summary>
        /// Each energy counter takes two consecutive points, low word first and high word second.
        /// Plow is 0 and Phigh is 1, so the pairs run from 0 to 31 and the low word is always even.
        /// Inserting a single member above this block would split the pairs.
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
        /// <summary>
        /// The communication counter pairs follow the energy pairs at 32 to 53, and they keep the
        /// same low-then-high order.
        /// </summary>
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
        /// <summary>
        /// Single-point power values sit at 54 to 69. These counters are not split into words, so
        /// they have no Low/High pair.
        /// </summary>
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
        /// <summary>
        /// The trip counters start at 70. BFTrips is 70 and UVTrips is 76. These numbers match
        /// every older list shown.
        /// </summary>
        dnp3BinCtBFTrips, ///<OC & SEF Abnormal Restoration Emergency Trips (BF)
        dnp3BinCtOCTrips, ///<Overcurent Normal Trips (OC)
        dnp3BinCtEFTrips, ///<Earth Fault Normal Trips (EF)
        dnp3BinCtSEFTrips, ///<Sensitive Earth Fault Normal Trips (SEF)
        dnp3BinCtVUTrips, ///<Voltage Unbalance Normal Trips (VU)
        dnp3BinCtCUTrips, ///<Current Unbalance Normal Trips (CU)
        dnp3BinCtUVTrips, ///<Undervoltage Normal Trips (UV)
        /// <summary>
        /// OVTrips is pinned to 162. Points 124 to 161 carry no member, so the point was placed
        /// past that gap. Without the value it would take 77 and shift every later trip and reclose
        /// counter.
        /// </summary>
        dnp3BinCtOVTrips = 162,  ///<Overvoltage Normal Trips (OV)
        /// <summary>
        /// UFTrips must be pinned back to 77. Without this, counting would carry on from 162 and
        /// give 163, which AROVReclosures also uses. Every point from here to UD12 would then move.
        /// </summary>
        dnp3BinCtUFTrips = 77, ///<Underfrequency Normal Trips (UF)
        /// <summary>
        /// OFTrips is pinned to 164, between the OV counters at 162 and 163 and the OF reclose
        /// counter at 165.
        /// </summary>
        dnp3BinCtOFTrips = 164, ///<Overfrequency Normal Trips (OF)
        /// <summary>
        /// LSTrips is pinned to 78. The members that follow count on from it: AROC is 79, ARSEF is
        /// 80 and ARUV is 81.
        /// </summary>
        dnp3BinCtLSTrips = 78, ///<Loss of Supply Normal Trips (LS) 
        dnp3BinCtAROCReclosures, ///<OC Reclosures
        dnp3BinCtARSEFReclosures, ///<SEF Reclosures
        dnp3BinCtARUVReclosures, ///<UV Reclosures
        /// <summary>
        /// AROVReclosures is pinned to 163, next to OVTrips at 162. The value is explicit so it
        /// does not follow ARUV at 82.
        /// </summary>
        dnp3BinCtAROVReclosures = 163, ///<OV Reclosures
        /// <summary>
        /// ARUFReclosures is pinned to 82, which restores the older numbering after the jump to
        /// 163.
        /// </summary>
        dnp3BinCtARUFReclosures = 82, ///<UF Reclosures
        /// <summary>
        /// AROFReclosures is pinned to 165, after OFTrips at 164.
        /// </summary>
        dnp3BinCtAROFReclosures = 165, ///<OF Reclosures
        /// <summary>
        /// ARLSReclosures is pinned to 166. It is not in the 2.57.4 list. Point 167 stays unused,
        /// because NVSTrips is pinned to 168.
        /// </summary>
        dnp3BinCtARLSReclosures = 166, ///<LS Reclosures
        /// <summary>
        /// ABRReclosures is pinned to 83. The members after it count on from it, so TotalCO is 84
        /// and UD12 ends at 123, as in every older list.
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
        /// The UD points run from 112 (UD1) to 123 (UD12). That is the last block the older lists
        /// share with this one.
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
        /// NVSTrips is pinned to 168. It does not follow UD12 at 123, so 124 to 161 and 167 carry
        /// no member. The members after it count on from 168 through 184.
        /// </summary>
        dnp3BinCtNVSTrips = 168, ///<Neutral Displacement Voltage Normal Trips (NVS)
        dnp3BinCtNAPTrips, ///<After Reclosure Protection Normal Trips (NAP)
        dnp3BinCtARNAPReclosures, ///<After Reclosure Protection Reclosures
        dnp3BinCtOCSECTrips, ///<OC SEC Active Normal trips
        dnp3BinCtEFSECTrips, ///<EF SEC Active Normal trips
        dnp3BinCtSEFSECTrips, ///<SEF SEC Active Normal trips
        dnp3BinCtARSECReclosures, ///<SEC Reclosures
        dnp3BinCtOCIDFltDetect, ///<Number of Instantaneous OC Fault Detects
        dnp3BinCtEFIDFltDetect, ///<Number of Instantaneous EF Fault Detects
        dnp3BinCtSEFIDFltDetect, ///<Number of Instantaneous SEF Fault Detects
        /// <summary>
        /// The sag and swell counts are 178 to 181.
        /// </summary>
        dnp3BinCtSagCountABC, ///<Number of Voltage Sags on phases A,B,C
        dnp3BinCtSagCountRST, ///<Number of Voltage Sags on phases R,S,T
        dnp3BinCtSwellCountABC, ///<Number of Voltage Swells on phases A,B,C
        dnp3BinCtSwellCountRST, ///<Number of Voltage Swells on phases R,S,T
        // New for 102 register set:
        dnp3BinCtNSOCTrips, ///<Negative Sequence Overcurent Normal Trips (NSOC)
        dnp3BinCtROCOFTrips, ///<ROCOF Trips (ROCOF)
        dnp3BinCtVVSTrips, ///<Vector Shift Trips (VVS)
		
        /// <summary>
        /// TypeLast is 185, one past the highest point. It is not a count of members: about 140
        /// members exist, while the values run up to 184 with gaps. Keep it last so it stays above
        /// every real point.
        /// </summary>
        dnp3BinCtTypeLast, ///<Final identifier
    }
}
