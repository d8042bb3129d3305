using System;

namespace OBDETO.RC5.Enums
{
	///<summary>
	/// Input registers | TELCOMMS (2.76.92)-(25.12.2020)
	///</summary>
	[EnumVersion("", "modbusInpRegTypes", "2.76.92", "mpm/include/commspnts.h", "TELCOMMS (2.76.92)-(25.12.2020)")]
	public enum modbusInpRegTypes_v2_76_92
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
		/// Trip counters at 270 to 276 match the earlier release. Only the block from 137 upward
		/// differs between the two tables.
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
		/// Address 280 has no documentation comment, unlike its neighbours. Its address is
		/// identical in both releases.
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
		/// Addresses 309 to 323 are unchanged from the earlier release, so code reading them is
		/// unaffected by the switch between enums.
		/// </summary>
		modbusInpRegIPCRCerrors=309,
		modbusInpRegTCPCRCerrors=310,
		modbusInpRegPPPCRCerrors=311,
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
		/// Serial numbers are two words, low first, giving high * 65536 + low. For example, high 0
		/// and low 1234 give 1234.
		/// </summary>
		modbusInpRegMPMserNlow=0,
		modbusInpRegMPMserNhigh=1,
		modbusInpRegPSMserNlow=2,
		modbusInpRegPSMserNhigh=3,
		modbusInpRegDRVMserNlow=4,
		modbusInpRegDRVMserNhigh=5,
		/// <summary>
		/// Fault-location pairs run from 22 to 45, one low/high pair per location. Location n
		/// starts at 22 + 2 * (n - 1).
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
		modbusInpRegMPMSoftVer=98,
		modbusInpRegPSMSoftVer=99,
		modbusInpRegDRVMSoftVer=100,
		/// <summary>
		/// Power words pair low then high at 6 to 21. Combining high 2 and low 100 gives 2 * 65536
		/// + 100 = 131172.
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
		modbusInpRegPhAngDiffU1=110,
		modbusInpRegPhAngDiffU0I0=111,
		modbusInpRegFltZSA=112,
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
		/// <summary>
		/// Addresses 135 and 136 keep their meaning from the earlier release. Longitude is gone,
		/// and 137 now holds a different value.
		/// </summary>
		modbusInpRegBattVolt=135,
		modbusInpRegLatitude=136,
		/// <summary>
		/// Apparent power is split over 137 and 138, low word first. A reader built for the earlier
		/// release would misread 137 as Longitude.
		/// </summary>
		modbusInpRegAppPowerLow=137,
		modbusInpRegAppPowerHigh=138,
		/// <summary>
		/// Sag values at 139 and 140 are new in this release and have no counterpart in the earlier
		/// table.
		/// </summary>
		modbusInpRegLastSagMin=139,
		modbusInpRegLastSagMax=140,
		/// <summary>
		/// Harmonic entries come in groups of five per channel: 3rd, 5th, 7th and 9th harmonics,
		/// then THD. Channel k of this run starts at 141 + 5 * k; the UbP group, for example,
		/// starts at 146.
		/// </summary>
		modbusInpRegUaP3h=141,
		modbusInpRegUaP5h=142,
		modbusInpRegUaP7h=143,
		modbusInpRegUaP9h=144,
		modbusInpRegUaPTHD=145,
		modbusInpRegUbP3h=146,
		modbusInpRegUbP5h=147,
		modbusInpRegUbP7h=148,
		modbusInpRegUbP9h=149,
		modbusInpRegUbPTHD=150,
		modbusInpRegUcP3h=151,
		modbusInpRegUcP5h=152,
		modbusInpRegUcP7h=153,
		modbusInpRegUcP9h=154,
		modbusInpRegUcPTHD=155,
		modbusInpRegUaM3h=156,
		modbusInpRegUaM5h=157,
		modbusInpRegUaM7h=158,
		modbusInpRegUaM9h=159,
		modbusInpRegUaMTHD=160,
		modbusInpRegUbM3h=161,
		modbusInpRegUbM5h=162,
		modbusInpRegUbM7h=163,
		modbusInpRegUbM9h=164,
		modbusInpRegUbMTHD=165,
		/// <summary>
		/// The UcM group starts at 166, but only 166 and 167 are free before the trip counters at
		/// 168 to 181. It therefore continues at 182, so this group is not contiguous.
		/// </summary>
		modbusInpRegUcM3h=166,
		modbusInpRegUcM5h=167,
		/// <summary>
		/// UcM7h resumes at 182, immediately after MaxInLastFlt at 181. A single block read from
		/// 141 to 199 also returns the trip and fault counters in between.
		/// </summary>
		modbusInpRegUcM7h=182,
		modbusInpRegUcM9h=183,
		modbusInpRegUcMTHD=184,
		/// <summary>
		/// Current harmonic groups follow the same five-entry pattern from 185. Ia starts at 185,
		/// Ib at 190 and Ic at 195, ending at 199.
		/// </summary>
		modbusInpRegIa3h=185,
		modbusInpRegIa5h=186,
		modbusInpRegIa7h=187,
		modbusInpRegIa9h=188,
		modbusInpRegIaTHD=189,
		modbusInpRegIb3h=190,
		modbusInpRegIb5h=191,
		modbusInpRegIb7h=192,
		modbusInpRegIb9h=193,
		modbusInpRegIbTHD=194,
		modbusInpRegIc3h=195,
		modbusInpRegIc5h=196,
		modbusInpRegIc7h=197,
		modbusInpRegIc9h=198,
		modbusInpRegIcTHD=199,
		/// <summary>
		/// TypeLast is 200, the same value as modbusInpRegWalow. Converting 200 back to a name may
		/// therefore give either member. TypeLast also cannot serve as an upper bound, because
		/// members reach 366.
		/// </summary>
		modbusInpRegTypeLast=200,
	}
}
