namespace OBDETO.RC5.Enums
{
	/// <summary>
	/// commsPntBinCtTypes
	/// File: mpm/include/commspnts.h
	/// Revision: ae2702958ae41afdd5703d5fbfcd9d6946613361
	/// </summary>
	[EnumVersion("", "commsPntBinCtTypes", "2.75.0", "mpm/include/commspnts.h", "ae2702958ae41afdd5703d5fbfcd9d6946613361")]
	public enum commsPntBinCtTypes_v2_75_0 : int
	{
		/// <summary>
		/// Entries 0 to 53 are low and high word pairs of one counter each. A pair's low word is
		/// always at an even value 2n and its high word at 2n+1. For example, TCPReTx uses 48 and
		/// 49.
		/// </summary>
		commsPntBinCtWaPlow = 0, //!< Low word of Watt Phase A forward energy.
		commsPntBinCtWaPhigh = 1, //!< High word of Watt Phase A forward energy.
		commsPntBinCtWbPlow = 2, //!< Low word of Watt Phase B forward energy.
		commsPntBinCtWbPhigh = 3, //!< High word of Watt Phase B forward energy.
		commsPntBinCtWcPlow = 4, //!< Low word of Watt Phase C forward energy.
		commsPntBinCtWcPhigh = 5, //!< High word of Watt Phase C forward energy.
		/// <summary>
		/// The 3 phase pair sits straight after the three per-phase pairs. Each block of four pairs
		/// follows the order phase A, B, C, then 3 phase.
		/// </summary>
		commsPntBinCtW3phPlow = 6, //!< Low word of 3 phase forward energy.
		commsPntBinCtW3phPhigh = 7, //!< High word of 3 phase forward energy.
		commsPntBinCtEaPlow = 8, //!< Low word of var Phase A forward energy.
		commsPntBinCtEaPhigh = 9, //!< High word of var Phase A forward energy.
		commsPntBinCtEbPlow = 10, //!< Low word of var Phase B forward energy.
		commsPntBinCtEbPhigh = 11, //!< High word of var Phase B forward energy.
		commsPntBinCtEcPlow = 12, //!< Low word of var Phase C forward energy.
		commsPntBinCtEcPhigh = 13, //!< High word of var Phase C forward energy.
		commsPntBinCtE3phPlow = 14, //!< Low word of 3 phase forward energy.
		commsPntBinCtE3phPhigh = 15, //!< High word of 3 phase forward energy.
		commsPntBinCtWaMlow = 16, //!< Low word of Watt Phase A reverse energy.
		commsPntBinCtWaMhigh = 17, //!< High word of Watt Phase A reverse energy.
		commsPntBinCtWbMlow = 18, //!< Low word of Watt Phase B reverse energy.
		commsPntBinCtWbMhigh = 19, //!< High word of Watt Phase B reverse energy.
		commsPntBinCtWcMlow = 20, //!< Low word of Watt Phase C reverse energy.
		commsPntBinCtWcMhigh = 21, //!< High word of Watt Phase C reverse energy.
		commsPntBinCtW3phMlow = 22, //!< Low word of 3 phase reverse energy.
		commsPntBinCtW3phMhigh = 23, //!< High word of 3 phase reverse energy.
		commsPntBinCtEaMlow = 24, //!< Low word of var Phase A reverse energy.
		commsPntBinCtEaMhigh = 25, //!< High word of var Phase A reverse energy.
		commsPntBinCtEbMlow = 26, //!< Low word of var Phase B reverse energy.
		commsPntBinCtEbMhigh = 27, //!< High word of var Phase B reverse energy.
		commsPntBinCtEcMlow = 28, //!< Low word of var Phase C reverse energy.
		commsPntBinCtEcMhigh = 29, //!< High word of var Phase C reverse energy.
		commsPntBinCtE3phMlow = 30, //!< Low word of 3 phase reverse energy.
		commsPntBinCtE3phMhigh = 31, //!< High word of 3 phase reverse energy.
		/// <summary>
		/// The communication counters begin at 32, after the sixteen energy pairs (0 to 31).
		/// Renumbering any earlier pair would move every counter after it.
		/// </summary>
		commsPntBinCtTxFramesLow = 32, //!< Low word of number of transmitted frames.
		commsPntBinCtTxFramesHigh = 33, //!< High word of number of transmitted frames.
		commsPntBinCtRxFramesLow = 34, //!< Low word of number of received frames.
		commsPntBinCtRxFramesHigh = 35, //!< High word of number of received frames.
		commsPntBinCtTxBytesLow = 36, //!< Low word of number of transmitted bytes.
		commsPntBinCtTxBytesHigh = 37, //!< High word of number of transmitted bytes.
		commsPntBinCtRxBytesLow = 38, //!< Low word of number of received bytes.
		commsPntBinCtRxBytesHigh = 39, //!< High word of number of received bytes.
		commsPntBinCtIPTxDatagramsLow = 40, //!< Low word of number of IP datagrams transmitted.
		commsPntBinCtIPTxDatagramsHigh = 41, //!< High word of number of IP datagrams transmitted.
		commsPntBinCtIPRxDatagramsLow = 42, //!< Low word of number of IP datagrams received.
		commsPntBinCtIPRxDatagramsHigh = 43, //!< High word of number of IP datagrams received.
		commsPntBinCtTCPTxSegmentsLow = 44, //!< Low word of number of TCP segments transmitted.
		commsPntBinCtTCPTxSegmentsHigh = 45, //!< High word of number of TCP segments transmitted.
		commsPntBinCtTCPRxSegmentsLow = 46, //!< Low word of number of TCP segments received.
		commsPntBinCtTCPRxSegmentsHigh = 47, //!< High word of number of TCP segments received.
		commsPntBinCtTCPReTxLow = 48, //!< Low word of number of TCP segments retransmitted.
		commsPntBinCtTCPReTxHigh = 49, //!< High word of number of TCP segments retransmitted.
		commsPntBinCtPPPTxPacketsLow = 50, //!< Low word of number of PPP packets sent.
		commsPntBinCtPPPTxPacketsHigh = 51, //!< High word of number of PPP packets sent.
		commsPntBinCtPPPRxPacketsLow = 52, //!< Low word of number of PPP packets received.
		commsPntBinCtPPPRxPacketsHigh = 53, //!< High word of number of PPP packets received.
		/// <summary>
		/// This is an end marker, not a point: 54 is one past the last word (53). It has the same
		/// value as commsPntBinCtWaP, so Enum.GetName and ToString for 54 may give either name.
		/// </summary>
		commsPntBinCtTypeHalfLast = 54, //!< Last of long integer data.

		/* new count Types added on 07 Jul 04 */
		commsPntBinCtWaP = 54, //!< Watt Phase A forward energy count in Wh (secondary).
		commsPntBinCtWbP = 55, //!< Watt Phase B forward energy count in Wh (secondary).
		commsPntBinCtWcP = 56, //!< Watt Phase C forward energy count in Wh (secondary).
		commsPntBinCtW3phP = 57, //!< 3 phase forward energy count in Wh (secondary).
		commsPntBinCtEaP = 58, //!< var Phase A forward energy count in VARh (secondary).
		commsPntBinCtEbP = 59, //!< var Phase B forward energy count in VARh (secondary).
		commsPntBinCtEcP = 60, //!< var Phase C forward energy count in VARh (secondary).
		commsPntBinCtE3phP = 61, //!< 3 phase forward energy count in VARh (secondary).
		commsPntBinCtWaM = 62, //!< Watt Phase A reverse energy count in Wh (secondary).
		commsPntBinCtWbM = 63, //!< Watt Phase B reverse energy count in Wh (secondary).
		commsPntBinCtWcM = 64, //!< Watt Phase C reverse energy count in Wh (secondary).
		commsPntBinCtW3phM = 65, //!< 3 phase reverse energy count in Wh (secondary).
		commsPntBinCtEaM = 66, //!< var Phase A reverse energy count in VARh (secondary).
		commsPntBinCtEbM = 67, //!< var Phase B reverse energy count in VARh (secondary).
		commsPntBinCtEcM = 68, //!< var Phase C reverse energy count in VARh (secondary).
		commsPntBinCtE3phM = 69,//!< 3 phase reverse energy count in VARh (secondary).

		/// <summary>
		/// The trip and reclosure counters begin at 70, directly after the sixteen single energy
		/// counts (54 to 69).
		/// </summary>
		commsPntBinCtBFTrips = 70, //!< Backup overfrequency trips count.
		commsPntBinCtOCTrips = 71, //!< Overcurrent trips count.
		commsPntBinCtEFTrips = 72, //!< Earth fault trips count.
		commsPntBinCtSEFTrips = 73, //!< Sensitive earth fault trips count.
		commsPntBinCtVUTrips = 74, //!< Residual overvoltage trips count.
		commsPntBinCtCUTrips = 75, //!< Coldload undercurrent trips count.
		commsPntBinCtUVTrips = 76, //!< Undervoltage trips count.
		commsPntBinCtUFTrips = 77, //!< Underfrequency trips count.
		commsPntBinCtLSTrips = 78, //!< Loss of mains trips count.
		commsPntBinCtAROCReclosures = 79, //!< Overcurrent reclosures count.
		commsPntBinCtARSEFReclosures = 80, //!< Sensitive earth fault reclosures count.
		commsPntBinCtARUVReclosures = 81, //!< Undervoltage reclosures count.
		commsPntBinCtARUFReclosures = 82, //!< Underfrequency reclosures count.
		/// <summary>
		/// This value is marked unused but still takes slot 83. Removing it would shift every later
		/// value down by one.
		/// </summary>
		commsPntBinCtABRReclosures = 83, //!< Unused.
		commsPntBinCtTotalCO = 84, //!< Total number of open-close manoeuvres count.
		commsPntBinCtMechWear = 85, //!< Mechanical Wear count.
		commsPntBinCtContactWear = 86, //!< Contact Wear count.

		/* new count Types Added 07 OCT 04 */
		commsPntBinCtFillingLdProf = 87, //!< Number of slots load profile is full (ies)
		commsPntBinCtFillingLogEvent = 88, //!< Number of events logged
		commsPntBinCtFillingFltProf = 89, //!< Number of slots fault profile is full (ies)
		commsPntBinCtFillingLogMalf = 90, //!< Number of malfunctions logged
		commsPntBinCtFillingLogChMsg = 91, //!< Number of changes logged
		commsPntBinCtFillingLogComms = 92, //!< Number of communications logged

		commsPntBinCtTransmittedFrames = 93, //!< Number of commsPntBinCtTransmitted Frames
		commsPntBinCtReceivedFrames = 94, //!< Number of commsPntBinCtReceived Frames
		commsPntBinCtTransmittedBytes = 95, //!< Number of commsPntBinCtTransmitted Bytes
		commsPntBinCtReceivedBytes = 96, //!< Number of commsPntBinCtReceived Bytes
		commsPntBinCtCRCErrors = 97, //!< Number of CRC Error Frames
		commsPntBinCtTimeouts = 98, //!< Number of Timed Out Transactions
		commsPntBinCtExceptionResponses = 99, //!< Number of Exception Responses
		commsPntBinCtUnsolicitedResponses = 100, //!< Number of unsolicited responses

		/* Modem Diagnostics added 020205 */
		commsPntBinCtClass1BufferFilling = 101, //!< Number of Class 1 responses in buffer
		commsPntBinCtClass2BufferFilling = 102, //!< Number of Class 2 responses in buffer
		commsPntBinCtClass3BufferFilling = 103, //!< Number of Class 3 responses in buffer
		commsPntBinCtCollisions = 104, //!< Number of Collisions
		commsPntBinCtCallAttempts = 105, //!< Number of Call Attempts
		commsPntBinCtCallUnAnswered = 106,//!< Number of Calls Unanswered 
		commsPntBinCtCallBusy = 107, //!< Number of Busy Signals
		commsPntBinCtCallDropOuts = 108, //!< Number of Call Drop Outs

		/* PNP Statistics added 170504 */
		commsPntBinCtIPCRCerrors = 109, //!< Number of CRC Errors
		commsPntBinCtTCPCRCerrors = 110, //!< Number of CRC Errors
		commsPntBinCtPPPCRCerrors = 111, //!< Number of CRC Errors
		/// <summary>
		/// The placeholders UD1 to UD50 fill 112 to 161, fifty values. They keep
		/// commsPntBinCtOVTrips at 162, so dropping any of them would renumber every later point.
		/// </summary>
		commsPntBinCtUD1 = 112, //!< Unused
		commsPntBinCtUD2 = 113, //!< Unused
		commsPntBinCtUD3 = 114, //!< Unused
		commsPntBinCtUD4 = 115, //!< Unused
		commsPntBinCtUD5 = 116, //!< Unused
		commsPntBinCtUD6 = 117, //!< Unused
		commsPntBinCtUD7 = 118, //!< Unused
		commsPntBinCtUD8 = 119, //!< Unused
		commsPntBinCtUD9 = 120, //!< Unused
		commsPntBinCtUD10 = 121, //!< Unused
		commsPntBinCtUD11 = 122, //!< Unused
		commsPntBinCtUD12 = 123, //!< Unused
		commsPntBinCtUD13 = 124, //!< Unused
		commsPntBinCtUD14 = 125, //!< Unused
		commsPntBinCtUD15 = 126, //!< Unused
		commsPntBinCtUD16 = 127, //!< Unused
		commsPntBinCtUD17 = 128, //!< Unused
		commsPntBinCtUD18 = 129, //!< Unused
		commsPntBinCtUD19 = 130, //!< Unused
		commsPntBinCtUD20 = 131, //!< Unused
		commsPntBinCtUD21 = 132, //!< Unused
		commsPntBinCtUD22 = 133, //!< Unused
		commsPntBinCtUD23 = 134, //!< Unused
		commsPntBinCtUD24 = 135, //!< Unused
		commsPntBinCtUD25 = 136, //!< Unused
		commsPntBinCtUD26 = 137, //!< Unused
		commsPntBinCtUD27 = 138, //!< Unused
		commsPntBinCtUD28 = 139, //!< Unused
		commsPntBinCtUD29 = 140, //!< Unused
		commsPntBinCtUD30 = 141, //!< Unused
		commsPntBinCtUD31 = 142, //!< Unused
		commsPntBinCtUD32 = 143, //!< Unused
		commsPntBinCtUD33 = 144, //!< Unused
		commsPntBinCtUD34 = 145, //!< Unused
		commsPntBinCtUD35 = 146, //!< Unused
		commsPntBinCtUD36 = 147, //!< Unused
		commsPntBinCtUD37 = 148, //!< Unused
		commsPntBinCtUD38 = 149, //!< Unused
		commsPntBinCtUD39 = 150, //!< Unused
		commsPntBinCtUD40 = 151, //!< Unused
		commsPntBinCtUD41 = 152, //!< Unused
		commsPntBinCtUD42 = 153, //!< Unused
		commsPntBinCtUD43 = 154, //!< Unused
		commsPntBinCtUD44 = 155, //!< Unused
		commsPntBinCtUD45 = 156, //!< Unused
		commsPntBinCtUD46 = 157, //!< Unused
		commsPntBinCtUD47 = 158, //!< Unused
		commsPntBinCtUD48 = 159, //!< Unused
		commsPntBinCtUD49 = 160, //!< Unused
		commsPntBinCtUD50 = 161, //!< Unused
		commsPntBinCtOVTrips = 162, //!< Overvoltage trips count.
		commsPntBinCtAROVReclosures = 163, //!< Overvoltage reclosures.
		commsPntBinCtOFTrips = 164, //!< Overfrequency trips count.
		commsPntBinCtAROFReclosures = 165, //!< Overfrequency reclosures count.
		commsPntBinCtARLSReclosures = 166, //!< Loss of mains reclosures.

		/// <summary>
		/// The name starts with commsPntBin, not commsPntBinCt. Any lookup that matches names by
		/// the commsPntBinCt prefix will miss this point.
		/// </summary>
		commsPntBinIEC104Service = 167, //!< IEC104 activity timestamp count. 
		/// <summary>
		/// From here the points take 168 and above. In commsPntBinCtTypes_v2_62_0, 168 is the end
		/// marker, so a bound check using that enum excludes every point from here on.
		/// </summary>
		commsPntBinCtNVSTrips = 168, //!< Neutral voltage shift trips count.
		commsPntBinCtNAPTrips = 169, //!< Negative sequence power trips count.
		commsPntBinCtARNAPReclosures = 170, //!< Negative sequence power reclosures count.

		/// <summary>
		/// The secondary trip counters are grouped after the negative sequence power points, at 171
		/// to 174.
		/// </summary>
		commsPntBinCtOCSECTrips = 171, //!< OC/EF secondary trips count.
		commsPntBinCtEFSECTrips = 172, //!< EF secondary trips count.
		commsPntBinCtSEFSECTrips = 173, //!< SEF secondary trips count.
		commsPntBinCtARSECReclosures = 174, //!< OC/EF/SEF secondary trips reclosures count.

		/// <summary>
		/// These interlocked detect counters are the last points, at 175 to 177.
		/// </summary>
		commsPntBinCtOCIDFltDetect = 175, //!< OC/EF interlocked detect
		commsPntBinCtEFIDFltDetect = 176, //!< EF interlocked detect
		commsPntBinCtSEFIDFltDetect = 177, //!< SEF interlocked detect

		/// <summary>
		/// This is one past the last point: the discrete counters now span 54 to 177, which is 124
		/// values. Range checks should treat it as exclusive.
		/// </summary>
		commsPntBinCtTypeLast = 178, //!< Last of discrete integer data.
	}
}
