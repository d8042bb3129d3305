using System;

namespace OBDETO.RC5.Enums
{
	///<summary>
	/// Input registers | TELCOMMS (2.76.85)-(06.02.2020)
	///</summary>
	[EnumVersion("", "modbusInpRegTypes", "2.76.85", "mpm/include/commspnts.h", "TELCOMMS (2.76.85)-(06.02.2020)")]
	public enum modbusInpRegTypes_v2_76_85
	{
		///<summary>
		/// Wa (Wh)
		///</summary>
		modbusInpRegWalow=200,
		///<summary>
		/// Wa (MWh)
		///</summary>
		modbusInpRegWahigh=201,
		///<summary>
		/// Wb (Wh)
		///</summary>
		modbusInpRegWblow=202,
		///<summary>
		/// Wb (MWh)
		///</summary>
		modbusInpRegWbhigh=203,
		///<summary>
		/// Wc (Wh)
		///</summary>
		modbusInpRegWclow=204,
		///<summary>
		/// Wc (MWh)
		///</summary>
		modbusInpRegWchigh=205,
		///<summary>
		/// W3ph (Wh)
		///</summary>
		modbusInpRegW3phlow=206,
		///<summary>
		/// W3ph (MWh)
		///</summary>
		modbusInpRegW3phhigh=207,
		///<summary>
		/// Ea (VArh)
		///</summary>
		modbusInpRegEalow=208,
		///<summary>
		/// Ea (MWArh)
		///</summary>
		modbusInpRegEahigh=209,
		///<summary>
		/// Eb (VArh)
		///</summary>
		modbusInpRegEblow=210,
		///<summary>
		/// Eb (MWArh)
		///</summary>
		modbusInpRegEbhigh=211,
		///<summary>
		/// Ec (VArh)
		///</summary>
		modbusInpRegEclow=212,
		///<summary>
		/// Ec (MWArh)
		///</summary>
		modbusInpRegEchigh=213,
		///<summary>
		/// E3ph (VArh)
		///</summary>
		modbusInpRegE3phlow=214,
		///<summary>
		/// E3ph (MWArh)
		///</summary>
		modbusInpRegE3phhigh=215,
		///<summary>
		/// TX Frames (low word)
		///</summary>
		modbusInpRegTxFramesLow=232,
		///<summary>
		/// TX Frames (high word)
		///</summary>
		modbusInpRegTxFramesHigh=233,
		///<summary>
		/// RX Frames (low word)
		///</summary>
		modbusInpRegRxFramesLow=234,
		///<summary>
		/// RX Frames (high word)
		///</summary>
		modbusInpRegRxFramesHigh=235,
		///<summary>
		/// TX Bytes (low word)
		///</summary>
		modbusInpRegTxBytesLow=236,
		///<summary>
		/// TX Bytes (high word)
		///</summary>
		modbusInpRegTxBytesHigh=237,
		///<summary>
		/// RX Bytes (low word)
		///</summary>
		modbusInpRegRxBytesLow=238,
		///<summary>
		/// RX Bytes (high word)
		///</summary>
		modbusInpRegRxBytesHigh=239,
		///<summary>
		/// IP Tx Datagrams (low word)
		///</summary>
		modbusInpRegIPTxDatagramsLow=240,
		///<summary>
		/// IP Tx Datagrams (high word)
		///</summary>
		modbusInpRegIPTxDatagramsHigh=241,
		///<summary>
		/// IP Rx Datagrams (low word)
		///</summary>
		modbusInpRegIPRxDatagramsLow=242,
		///<summary>
		/// IP Rx Datagrams (high word)
		///</summary>
		modbusInpRegIPRxDatagramsHigh=243,
		///<summary>
		/// Tx TCP Segments (low word)
		///</summary>
		modbusInpRegTCPTxSegmentsLow=244,
		///<summary>
		/// Tx TCP Segments (high word)
		///</summary>
		modbusInpRegTCPTxSegmentsHigh=245,
		///<summary>
		/// Rx TCP Segments (low word)
		///</summary>
		modbusInpRegTCPRxSegmentsLow=246,
		///<summary>
		/// Rx TCP Segments (high word)
		///</summary>
		modbusInpRegTCPRxSegmentsHigh=247,
		///<summary>
		/// TCP Segments retransmitted (low word)
		///</summary>
		modbusInpRegTCPReTxLow=248,
		///<summary>
		/// TCP Segments retransmitted (high word)
		///</summary>
		modbusInpRegTCPReTxHigh=249,
		///<summary>
		/// PPP Tx Packets (low word)
		///</summary>
		modbusInpRegPPPTxPacketsLow=250,
		///<summary>
		/// PPP Tx Packets (high word)
		///</summary>
		modbusInpRegPPPTxPacketsHigh=251,
		///<summary>
		/// PPP Rx Packets (low word)
		///</summary>
		modbusInpRegPPPRxPacketsLow=252,
		///<summary>
		/// PPP Rx Packets (high word)
		///</summary>
		modbusInpRegPPPRxPacketsHigh=253,
		///<summary>
		/// Active Energy Phase A (Wh). 2*SF
		///</summary>
		modbusInpRegWaP=254,
		///<summary>
		/// Active Energy Phase B (Wh). 2*SF
		///</summary>
		modbusInpRegWbP=255,
		///<summary>
		/// Active Energy Phase C (Wh). 2*SF
		///</summary>
		modbusInpRegWcP=256,
		///<summary>
		/// Active Energy 3-Phase (Wh). 2*SF
		///</summary>
		modbusInpRegW3phP=257,
		///<summary>
		/// Reactive Energy Phase A (VArh). 2*SF
		///</summary>
		modbusInpRegEaP=258,
		///<summary>
		/// Reactive Energy Phase B (VArh). 2*SF
		///</summary>
		modbusInpRegEbP=259,
		///<summary>
		/// Reactive Energy Phase C (VArh). 2*SF
		///</summary>
		modbusInpRegEcP=260,
		///<summary>
		/// Reactive Energy 3-Phase (VArh). 2*SF
		///</summary>
		modbusInpRegE3phP=261,
		///<summary>
		/// Negative Active Energy Phase A (Wh). 2*SF
		///</summary>
		modbusInpRegWaM=262,
		///<summary>
		/// Negative Active Energy Phase B (Wh). 2*SF
		///</summary>
		modbusInpRegWbM=263,
		///<summary>
		/// Negative Active Energy Phase C (Wh). 2*SF
		///</summary>
		modbusInpRegWcM=264,
		///<summary>
		/// Negative Active Energy 3-Phase (Wh). 2*SF
		///</summary>
		modbusInpRegW3phM=265,
		///<summary>
		/// Negative Reactive Energy Phase A (VArh). 2*SF
		///</summary>
		modbusInpRegEaM=266,
		///<summary>
		/// Negative Reactive Energy Phase B(VArh). 2*SF
		///</summary>
		modbusInpRegEbM=267,
		///<summary>
		/// Negative Reactive Energy Phase C (VArh). 2*SF
		///</summary>
		modbusInpRegEcM=268,
		///<summary>
		/// Negative Reactive Energy 3-Phase (VArh). 2*SF
		///</summary>
		modbusInpRegE3phM=269,
		/// <summary>
		/// Trip and reclose counters are single registers. Some related counters (overvoltage,
		/// overfrequency and their reclosures) sit far away at 362 to 366, so these cannot be read
		/// as one contiguous block.
		/// </summary>
		modbusInpRegBFTrips=270,
		modbusInpRegOCTrips=271,
		modbusInpRegEFTrips=272,
		modbusInpRegSEFTrips=273,
		modbusInpRegVUTrips=274,
		modbusInpRegCUTrips=275,
		///<summary>
		/// Undervoltage trips
		///</summary>
		modbusInpRegUVTrips=276,
		///<summary>
		/// Overvoltage trips
		///</summary>
		modbusInpRegOVTrips=362,
		///<summary>
		/// Underfrequency trips
		///</summary>
		modbusInpRegUFTrips=277,
		///<summary>
		/// Overfrequency trips
		///</summary>
		modbusInpRegOFTrips=364,
		///<summary>
		/// Loss-of-supply trips
		///</summary>
		modbusInpRegLSTrips=278,
		///<summary>
		/// Auto-reclosures due to OC trips
		///</summary>
		modbusInpRegAROCReclosures=279,
		/// <summary>
		/// Numbering jumps from 279 to 280 with no earth-fault reclosure entry between, so the
		/// reclosure counters do not mirror the trip counter order one to one.
		/// </summary>
		modbusInpRegARSEFReclosures=280,
		///<summary>
		/// Auto-reclosures due to UV trips
		///</summary>
		modbusInpRegARUVReclosures=281,
		///<summary>
		/// Auto-reclosures due to OV trips
		///</summary>
		modbusInpRegAROVReclosures=363,
		///<summary>
		/// Auto-reclosures due to UF trips
		///</summary>
		modbusInpRegARUFReclosures=282,
		///<summary>
		/// Auto-reclosures due to OF trips
		///</summary>
		modbusInpRegAROFReclosures=365,
		///<summary>
		/// Auto-reclosures due to LS trips
		///</summary>
		modbusInpRegARLSReclosures=366,
		///<summary>
		/// Auto-breaker reclosures
		///</summary>
		modbusInpRegABRReclosures=283,
		///<summary>
		/// Total Breaker Operations
		///</summary>
		modbusInpRegTotalCO=284,
		///<summary>
		/// Mechanical wear
		///</summary>
		modbusInpRegMechWear=285,
		///<summary>
		/// Contact wear
		///</summary>
		modbusInpRegContactWear=286,
		///<summary>
		/// Pointer to the next free location for Load Profile
		///</summary>
		modbusInpRegFillingLdProf=287,
		///<summary>
		/// Pointer to the next free location for the Event Log
		///</summary>
		modbusInpRegFillingLogEvent=288,
		///<summary>
		/// Pointer to the next free location for the Fault Profile Memory
		///</summary>
		modbusInpRegFillingFltProf=289,
		///<summary>
		/// Pointer to the next free location for the Malfunction Log
		///</summary>
		modbusInpRegFillingLogMalf=290,
		///<summary>
		/// Pointer to the next free location for the change Log
		///</summary>
		modbusInpRegFillingLogChMsg=291,
		///<summary>
		/// Pointer to the next free location for the communication Log
		///</summary>
		modbusInpRegFillingLogComms=292,
		///<summary>
		/// Transmitted Frames
		///</summary>
		modbusInpRegTransmittedFrames=293,
		///<summary>
		/// Received Frames
		///</summary>
		modbusInpRegReceivedFrames=294,
		///<summary>
		/// CRC Errors
		///</summary>
		modbusInpRegCRCErrors=297,
		///<summary>
		/// Incoming frame timeouts
		///</summary>
		modbusInpRegTimeouts=298,
		///<summary>
		/// Frames where parser failed to parse incoming RnP frame
		///</summary>
		modbusInpRegExceptionResponses=299,
		///<summary>
		/// Serial Line Collisions (>1 master detected)
		///</summary>
		modbusInpRegCollisions=304,
		///<summary>
		/// Call attempts (GPRS only)
		///</summary>
		modbusInpRegCallAttempts=305,
		///<summary>
		/// Call unanswered (GPRS only)
		///</summary>
		modbusInpRegCallUnAnswered=306,
		///<summary>
		/// Busy (GPRS only)
		///</summary>
		modbusInpRegCallBusy=307,
		///<summary>
		/// Call Drop outs (GPRS only)
		///</summary>
		modbusInpRegCallDropOuts=308,
		/// <summary>
		/// Register numbers 295, 296 and 300 to 303 are absent from this table. A block read across
		/// them returns words that no member here names.
		/// </summary>
		modbusInpRegIPCRCerrors=309,
		modbusInpRegTCPCRCerrors=310,
		modbusInpRegPPPCRCerrors=311,
		/// <summary>
		/// The UD1 to UD12 registers occupy twelve consecutive addresses, 312 to 323.
		/// </summary>
		modbusInpRegUD1=312,
		modbusInpRegUD2=313,
		modbusInpRegUD3=314,
		modbusInpRegUD4=315,
		modbusInpRegUD5=316,
		modbusInpRegUD6=317,
		modbusInpRegUD7=318,
		modbusInpRegUD8=319,
		modbusInpRegUD9=320,
		modbusInpRegUD10=321,
		modbusInpRegUD11=322,
		modbusInpRegUD12=323,
		/// <summary>
		/// Serial numbers span two registers, low word first. The value is high * 65536 + low; for
		/// example, high 3 and low 10 give 196618.
		/// </summary>
		modbusInpRegMPMserNlow=0,
		modbusInpRegMPMserNhigh=1,
		modbusInpRegPSMserNlow=2,
		modbusInpRegPSMserNhigh=3,
		modbusInpRegDRVMserNlow=4,
		modbusInpRegDRVMserNhigh=5,
		/// <summary>
		/// Each fault-location value is split into a low and a high word, in pairs 22/23 up to
		/// 44/45. The nth pair starts at 22 + 2 * (n - 1), so pair 12 starts at 44.
		/// </summary>
		modbusInpRegFltLoc1low=22,
		modbusInpRegFltLoc1high=23,
		modbusInpRegFltLoc2low=24,
		modbusInpRegFltLoc2high=25,
		modbusInpRegFltLoc3low=26,
		modbusInpRegFltLoc3high=27,
		modbusInpRegFltLoc4low=28,
		modbusInpRegFltLoc4high=29,
		modbusInpRegFltLoc5low=30,
		modbusInpRegFltLoc5high=31,
		modbusInpRegFltLoc6low=32,
		modbusInpRegFltLoc6high=33,
		modbusInpRegFltLoc7low=34,
		modbusInpRegFltLoc7high=35,
		modbusInpRegFltLoc8low=36,
		modbusInpRegFltLoc8high=37,
		modbusInpRegFltLoc9low=38,
		modbusInpRegFltLoc9high=39,
		modbusInpRegFltLoc10low=40,
		modbusInpRegFltLoc10high=41,
		modbusInpRegFltLoc11low=42,
		modbusInpRegFltLoc11high=43,
		modbusInpRegFltLoc12low=44,
		modbusInpRegFltLoc12high=45,
		/// <summary>
		/// Members are listed by source order, not by address. Software versions at 98 to 100 come
		/// before the power words at 6 to 21, so sorting by name or position does not give register
		/// order.
		/// </summary>
		modbusInpRegMPMSoftVer=98,
		modbusInpRegPSMSoftVer=99,
		modbusInpRegDRVMSoftVer=100,
		/// <summary>
		/// Power words pair up low then high at 6 to 21. A 32-bit value is high * 65536 + low; high
		/// 1 and low 0 give 65536.
		/// </summary>
		modbusInpRegPaLow=6,
		modbusInpRegPaHigh=7,
		modbusInpRegPbLow=8,
		modbusInpRegPbHigh=9,
		modbusInpRegPcLow=10,
		modbusInpRegPcHigh=11,
		modbusInpRegP3phLow=12,
		modbusInpRegP3phHigh=13,
		modbusInpRegQaLow=14,
		modbusInpRegQaHigh=15,
		modbusInpRegQbLow=16,
		modbusInpRegQbHigh=17,
		modbusInpRegQcLow=18,
		modbusInpRegQcHigh=19,
		modbusInpRegQ3phLow=20,
		modbusInpRegQ3phHigh=21,
		/// <summary>
		/// The single-register block from 46 to 94 is contiguous, so it can be fetched in one read
		/// of 49 registers.
		/// </summary>
		modbusInpRegIa=46,
		modbusInpRegIb=47,
		modbusInpRegIc=48,
		modbusInpRegIn=49,
		modbusInpRegUaP=50,
		modbusInpRegUbP=51,
		modbusInpRegUcP=52,
		modbusInpRegUaM=53,
		modbusInpRegUbM=54,
		modbusInpRegUcM=55,
		modbusInpRegUabP=56,
		modbusInpRegUbcP=57,
		modbusInpRegUcaP=58,
		modbusInpRegUabM=59,
		modbusInpRegUbcM=60,
		modbusInpRegUcaM=61,
		modbusInpRegI1=62,
		modbusInpRegI2=63,
		modbusInpRegU1P=64,
		modbusInpRegU2P=65,
		modbusInpRegU1M=66,
		modbusInpRegU2M=67,
		modbusInpRegFP=68,
		modbusInpRegFM=69,
		modbusInpRegPa=70,
		modbusInpRegPb=71,
		modbusInpRegPc=72,
		modbusInpRegP3ph=73,
		modbusInpRegQa=74,
		modbusInpRegQb=75,
		modbusInpRegQc=76,
		modbusInpRegQ3ph=77,
		modbusInpRegPFa=78,
		modbusInpRegPFb=79,
		modbusInpRegPFc=80,
		modbusInpRegPF3ph=81,
		/// <summary>
		/// These single-register fault-location values at 82 to 93 are separate addresses from the
		/// two-word FltLoc pairs at 22 to 45.
		/// </summary>
		modbusInpRegFltLoc1=82,
		modbusInpRegFltLoc2=83,
		modbusInpRegFltLoc3=84,
		modbusInpRegFltLoc4=85,
		modbusInpRegFltLoc5=86,
		modbusInpRegFltLoc6=87,
		modbusInpRegFltLoc7=88,
		modbusInpRegFltLoc8=89,
		modbusInpRegFltLoc9=90,
		modbusInpRegFltLoc10=91,
		modbusInpRegFltLoc11=92,
		modbusInpRegFltLoc12=93,
		modbusInpRegCbt=94,
		/// <summary>
		/// Numbers 95 to 97, 101 to 109 and 113 to 117 have no member in this table.
		/// </summary>
		modbusInpRegPhAngDiffU1=110,
		modbusInpRegPhAngDiffU0I0=111,
		modbusInpRegFltZSA=112,
		/// <summary>
		/// The counters at 168 to 181 are listed after 110 to 112 but before 118 to 137, so source
		/// order does not follow address order here either.
		/// </summary>
		modbusInpRegNVSTrips=168,
		modbusInpRegNAPTrips=169,
		modbusInpRegARNAPReclosures=170,
		modbusInpRegOCSECTrips=171,
		modbusInpRegEFSECTrips=172,
		modbusInpRegSEFSECTrips=173,
		modbusInpRegARSECReclosures=174,
		modbusInpRegOCIDFltDetect=175,
		modbusInpRegEFIDFltDetect=176,
		modbusInpRegSEFIDFltDetect=177,
		modbusInpRegMaxIaLastFlt=178,
		modbusInpRegMaxIbLastFlt=179,
		modbusInpRegMaxIcLastFlt=180,
		modbusInpRegMaxInLastFlt=181,
		modbusInpRegFlXfPickup=118,
		modbusInpRegFlXfTripReq=119,
		modbusInpRegFlXfOpt=120,
		modbusInpRegFlX0_Fault=121,
		modbusInpRegFlX1_Fault=122,
		modbusInpRegFl_Rab=123,
		modbusInpRegFl_Xab=124,
		modbusInpRegFl_Rbc=125,
		modbusInpRegFl_Xbc=126,
		modbusInpRegFl_Rca=127,
		modbusInpRegFl_Xca=128,
		modbusInpRegFl_Rag=129,
		modbusInpRegFl_Xag=130,
		modbusInpRegFl_Rbg=131,
		modbusInpRegFl_Xbg=132,
		modbusInpRegFl_Rcg=133,
		modbusInpRegFl_Xcg=134,
		modbusInpRegBattVolt=135,
		/// <summary>
		/// In this release, 137 is Longitude. The later table reuses 137 for another quantity, so a
		/// raw address must be decoded with the enum for the controller's own release.
		/// </summary>
		modbusInpRegLatitude=136,
		modbusInpRegLongitude=137,
		/// <summary>
		/// TypeLast is 138, but members range up to 366. It marks the end of the low
		/// single-register block starting at 118, not the highest address, so it cannot serve as a
		/// count or an upper bound.
		/// </summary>
		modbusInpRegTypeLast=138,
	}
}
