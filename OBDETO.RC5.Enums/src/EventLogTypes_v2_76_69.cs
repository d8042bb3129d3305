/*
 * Declares a single integer enum of event codes. Its names fall into groups, each bounded by
 * First/Last or Start/End members. After the event-log groups come a protection-type group and a
 * variable-type group, and both restart their numbering at 0. C# allows several names for one
 * value, so many numbers carry more than one name, and a raw value alone does not say which group
 * it belongs to. The bounds are ordinary members. Several spans contain unnamed values, so a range
 * test has to compare against the bounds rather than expect every value to have a name.
 */
namespace OBDETO.RC5.Enums
{
	/// <summary>
	/// Values of event types
	/// </summary>
	[EnumVersion("", "eventLogTypes", "2.76.69", "mpm/include/rclogs.h", "TELCOMMS (2.76.69)-(11.06.2020)")]
	public enum eventLogTypes_v2_76_69
	{
		/// <summary>
		/// eventLogTypeFirst and eventLogFltBF both equal 0, as do eventGrpProtTypeFirst,
		/// eventOC1A, eventGrpVarTypeFirst and eventChangedStngs. Enum.GetName or ToString on 0
		/// returns one of these names, and the language does not define which one.
		/// </summary>
		eventLogTypeFirst				= 0,
		eventLogFltBF					= 0,
		eventLogFltShortCircuit			= 1,
		eventLogFltSEF					= 2,
		eventLogFltVU					= 3,
		eventLogFltCU					= 4,
		eventLogFltUV					= 5,
		eventLogFltUF					= 6,
		eventLogFltLS					= 7,
		eventLogFltDropout				= 8,
		eventLogOpen2Lockout			= 9,
		eventLogOpen2Reclose			= 10,
		eventLogClosed					= 11,
		eventLogReclosed				= 12,
		eventLogZSC						= 13,
		eventLogTripReq					= 14,
		eventLogCloseReq				= 15,
		eventLogSimStartTestN			= 16,
		eventLogProtElemAlarm			= 17,
		eventLogRsrvd1					= 18,
		eventLogAddition				= 19,
		eventLogFltOV					= 20,
		eventLogSourcePlus				= 21,
		eventLogSourceMinus				= 22,
		eventLogSourceLost				= 23,
		eventLogSourceFound				= 24,
		eventLogProtElemResetting		= 25,
		eventLogCLPpassive				= 26,
		eventLogCLPcharged				= 27,
		eventLogCLPtimingUp				= 28,
		eventLogABRtimingUp				= 29,
		eventLogFltOF					= 30,
		eventLogFltNVS					= 31,
		eventLogFltNAP					= 32,
		eventLogFltOCID					= 33,
		eventLogFltEFID					= 34,
		eventLogFltSEFID				= 35,
		eventLogProtElemDetected		= 36,
		eventLogProtElemInterrupted		= 37,
		eventLogProtElemOCFlag			= 38,
		eventLogProtElemEFFlag			= 39,
		eventLogProtElemSEFFlag			= 40,
		/// <summary>
		/// eventLogTypeLast shares 40 with eventLogProtElemSEFFlag, so this bound is inclusive: the
		/// first span is 0 to 40, which is 41 codes.
		/// </summary>
		eventLogTypeLast				= 40,

		/// <summary>
		/// The trip-request span starts right after the first span, at 41. Its source names follow
		/// from Start + 1, so MMI is 41 + 1 = 42, running up to Sim at 51.
		/// </summary>
		eventLogTripReqStart			= 41,
		eventLogTripReqMMI				= 42,
		eventLogTripReqIOI				= 43,
		eventLogTripReqPCI				= 44,
		eventLogTripReqTCI				= 45,
		eventLogTripReqTDI				= 46,
		eventLogTripReqManual			= 47,
		eventLogTripReqUnusedUndef		= 48,
		eventLogTripReqUnusedAGT		= 49,
		eventLogTripReqUnusedRTC		= 50,
		eventLogTripReqSim				= 51,

		/// <summary>
		/// Only the first entry of the block starting at 52 has a name. Values 53 to 86 are
		/// unnamed, so casting one of them gives an enum value whose ToString is just the number.
		/// </summary>
		eventLogTripReqOC1a				= 52,

		eventLogTripReqProtEnd			= 87,
		/// <summary>
		/// eventLogTripReqEnd and eventLogCloseReqStart are both 88, so End is exclusive here. The
		/// close-request span repeats the trip-request layout shifted by 47: TCI is 45 there and 45
		/// + 47 = 92 here, and ProtEnd moves from 87 to 134.
		/// </summary>
		eventLogTripReqEnd				= 88,

		eventLogCloseReqStart			= 88,
		eventLogCloseReqMMI				= 89,
		eventLogCloseReqIOI				= 90,
		eventLogCloseReqPCI				= 91,
		eventLogCloseReqTCI				= 92,
		eventLogCloseReqTDI				= 93,
		eventLogCloseReqUnusedManual	= 94,
		eventLogCloseReqUnusedUndef		= 95,
		eventLogCloseReqUnusedAGT		= 96,
		eventLogCloseReqUnusedRTC		= 97,
		eventLogCloseReqSim				= 98,

		eventLogCloseReqOC1a			= 99,

		eventLogCloseReqProtEnd			= 134,
		eventLogCloseReqEnd				= 135,

		/// <summary>
		/// The Start bound, the first lockout code and eventLogCloseReqEnd all equal 135.
		/// </summary>
		eventLogOpen2LockoutStart		= 135,
		eventLogOpen2LockoutOC1A		= 135,
		eventLogOpen2LockoutOC1B		= 136,
		eventLogOpen2LockoutOC1C		= 137,
		eventLogOpen2LockoutOC2A		= 138,
		eventLogOpen2LockoutOC2B		= 139,
		eventLogOpen2LockoutOC2C		= 140,
		eventLogOpen2LockoutOC3A		= 141,
		eventLogOpen2LockoutOC3B		= 142,
		eventLogOpen2LockoutOC3C		= 143,
		eventLogOpen2LockoutEF1			= 144,
		eventLogOpen2LockoutEF2			= 145,
		eventLogOpen2LockoutEF3			= 146,
		eventLogOpen2LockoutLLOCA		= 147,
		eventLogOpen2LockoutLLOCB		= 148,
		eventLogOpen2LockoutLLOCC		= 149,
		eventLogOpen2LockoutLLEF		= 150,
		eventLogOpen2LockoutSEF			= 151,
		eventLogOpen2LockoutVU			= 152,
		eventLogOpen2LockoutCU			= 153,
		eventLogOpen2LockoutUV			= 154,
		eventLogOpen2LockoutUF			= 155,
		/// <summary>
		/// Values 156 to 162 have no name, so the lockout span is not contiguous.
		/// eventLogOpen2LockoutEnd at 165 is exclusive, since 165 also opens the reclose span.
		/// </summary>
		eventLogOpen2LockoutBF			= 163,
		eventLogOpen2LockoutLS			= 164,

		eventLogOpen2LockoutEnd			= 165,

		/// <summary>
		/// Each named reclose entry sits 30 above its lockout counterpart: EF3 goes from 146 to
		/// 176, SEF from 151 to 181, and UF from 155 to 185. Values 177 to 180, 182 and 183 are
		/// unnamed.
		/// </summary>
		eventLogOpen2RecloseStart		= 165,
		eventLogOpen2RecloseOC1A		= 165,
		eventLogOpen2RecloseOC1B		= 166,
		eventLogOpen2RecloseOC1C		= 167,
		eventLogOpen2RecloseOC2A		= 168,
		eventLogOpen2RecloseOC2B		= 169,
		eventLogOpen2RecloseOC2C		= 170,
		eventLogOpen2RecloseOC3A		= 171,
		eventLogOpen2RecloseOC3B		= 172,
		eventLogOpen2RecloseOC3C		= 173,
		eventLogOpen2RecloseEF1			= 174,
		eventLogOpen2RecloseEF2			= 175,
		eventLogOpen2RecloseEF3			= 176,
		eventLogOpen2RecloseSEF			= 181,
		eventLogOpen2RecloseUV			= 184,
		eventLogOpen2RecloseUF			= 185,

		eventLogOpen2RecloseEnd			= 186,

		/// <summary>
		/// The open-via span covers 186 to 196, and its End of 197 is also eventLogCloseViaStart.
		/// The close-via entries are the open-via ones plus 11, so MMI goes from 187 to 198.
		/// </summary>
		eventLogOpenViaStart			= 186,
		eventLogOpenViaMMI				= 187,
		eventLogOpenViaIOI				= 188,
		eventLogOpenViaPCI				= 189,
		eventLogOpenViaTCI				= 190,
		eventLogOpenViaTDI				= 191,
		eventLogOpenViaManual			= 192,
		eventLogOpenViaUnusedUndef		= 193,
		eventLogOpenViaUnusedAGT		= 194,
		eventLogOpenViaUnusedRTC		= 195,
		eventLogOpenViaSim				= 196,

		eventLogOpenViaEnd				= 197,

		eventLogCloseViaStart			= 197,
		eventLogCloseViaMMI				= 198,
		eventLogCloseViaIOI				= 199,
		eventLogCloseViaPCI				= 200,
		eventLogCloseViaTCI				= 201,
		eventLogCloseViaTDI				= 202,
		eventLogCloseViaManual			= 203,
		eventLogCloseViaUndef			= 204,
		eventLogCloseUnusedAGT			= 205,
		eventLogCloseUnusedRTC			= 206,
		eventLogCloseSim				= 207,

		/// <summary>
		/// eventLogCloseViaEnd is 208, but the reclosed span starts at 209, so 208 carries only
		/// this bound's name.
		/// </summary>
		eventLogCloseViaEnd				= 208,

		eventLogReclosedStart			= 209,
		eventLogReclosedAROC_1			= 209,
		eventLogReclosedAROC_2			= 210,
		eventLogReclosedAROC_3			= 211,
		eventLogReclosedARSEF_1			= 212,
		eventLogReclosedARSEF_2			= 213,
		eventLogReclosedARSEF_3			= 214,
		eventLogReclosedARUV			= 215,
		eventLogReclosedARUF			= 216,
		eventLogReclosedABR				= 217,
		/// <summary>
		/// The ZSC entries at 218 to 220 sit inside the reclosed block, between ABR at 217 and
		/// ARNAP_1 at 221.
		/// </summary>
		eventLogZSC_1					= 218,
		eventLogZSC_2					= 219,
		eventLogZSC_3					= 220,
		eventLogReclosedARNAP_1			= 221,
		eventLogReclosedARNAP_2			= 222,
		eventLogReclosedARNAP_3			= 223,

		/// <summary>
		/// eventLogMainTypeLast equals eventLogResettingReqOC1a at 224. It therefore serves as the
		/// exclusive end of the main codes and, at the same time, as the first resetting code.
		/// </summary>
		eventLogMainTypeLast			= 224,

		eventLogResettingReqOC1a		= 224,
		eventLogResettingReqOC1b		= 225,
		eventLogResettingReqOCc			= 226,
		eventLogResettingReqOCIDa		= 227,
		eventLogResettingReqOCIDb		= 228,
		eventLogResettingReqOCIDc		= 229,
		eventLogResettingReqEFID		= 230,
		eventLogResettingReqSEFID		= 231,

		/// <summary>
		/// The resetting codes name only 224 to 231. Values 232 to 259 are unnamed, and
		/// eventLogAdditionStart follows directly at 260.
		/// </summary>
		eventLogResettingTypeLast		= 259,

		eventLogAdditionStart			= 260,
		eventLogPowerQualityRestoration	= 260,
		eventLogPowerQualityFail		= 261,
		eventLogReclosingBlockedByART	= 262,
		eventLogReclosingSuspendedByVRC	= 263,
		eventLogABRdisarmed				= 264,
		eventLogDbg2					= 265,
		eventLogDbg3					= 266,
		eventLogDbg4					= 267,
		eventLogDbg5					= 268,
		/// <summary>
		/// eventLogReserved6_11 names only 269. Values 270 to 275 are unnamed before
		/// eventLogAdditionEnd at 276, and eventLogNewStart begins at 277, the same value as the
		/// next name.
		/// </summary>
		eventLogReserved6_11			= 269,
		eventLogAdditionEnd				= 276,

		eventLogNewStart				= 277,

		eventLogOpen2LockoutOV			= 277,
		eventLogOpen2LockoutOF			= 278,
		eventLogOpen2LockoutNVS			= 279,
		eventLogOpen2LockoutNAP			= 280,
		eventLogOpen2LockoutARSEC		= 281,

		eventLogOpen2RecloseOV			= 282,
		eventLogOpen2RecloseOF			= 283,
		eventLogOpen2RecloseLS			= 284,
		eventLogOpen2RecloseNAP			= 285,
		eventLogOpen2RecloseARSEC		= 286,

		eventLogReclosedAROV			= 287,
		eventLogReclosedAROF			= 288,
		eventLogReclosedARLS			= 289,
		eventLogReclosedARNAP			= 290,
		eventLogReclosureSECRezip		= 291,

		/// <summary>
		/// Swell and sag codes follow a grid of six phases, A, B, C, R, S and T. Finish is Start +
		/// 6, and the sag block starts 12 after the swell block. For example, phase C sag start is
		/// 292 + 2 + 12 = 306 and its finish is 312. No End member closes this span.
		/// </summary>
		eventLogPhaseASwellStart		= 292,
		eventLogPhaseBSwellStart		= 293,
		eventLogPhaseCSwellStart		= 294,
		eventLogPhaseRSwellStart		= 295,
		eventLogPhaseSSwellStart		= 296,
		eventLogPhaseTSwellStart		= 297,
		eventLogPhaseASwellFinish		= 298,
		eventLogPhaseBSwellFinish		= 299,
		eventLogPhaseCSwellFinish		= 300,
		eventLogPhaseRSwellFinish		= 301,
		eventLogPhaseSSwellFinish		= 302,
		eventLogPhaseTSwellFinish		= 303,
		eventLogPhaseASagStart			= 304,
		eventLogPhaseBSagStart			= 305,
		eventLogPhaseCSagStart			= 306,
		eventLogPhaseRSagStart			= 307,
		eventLogPhaseSSagStart			= 308,
		eventLogPhaseTSagStart			= 309,
		eventLogPhaseASaglFinish		= 310,
		eventLogPhaseBSagFinish			= 311,
		eventLogPhaseCSagFinish			= 312,
		eventLogPhaseRSagFinish			= 313,
		eventLogPhaseSSagFinish			= 314,
		eventLogPhaseTSagFinish			= 315,

		/// <summary>
		/// The protection-type group restarts at 0, so each of its values also names an event-log
		/// code. eventGrpProtTypeLast at 51 is one past eventARSEC, making it an exclusive bound.
		/// </summary>
		eventGrpProtTypeFirst			= 0,
		eventOC1A						= 0,
		eventOC1B						= 1,
		eventOC1C						= 2,
		eventOC2A						= 3,
		eventOC2B						= 4,
		eventOC2C						= 5,
		eventOC3A						= 6,
		eventOC3B						= 7,
		eventOC3C						= 8,
		eventEF1						= 9,
		eventEF2						= 10,
		eventEF3						= 11,
		eventLLOCA						= 12,
		eventLLOCB						= 13,
		eventLLOCC						= 14,
		eventLLEF						= 15,
		eventSEF						= 16,
		eventVU							= 17,
		eventCU							= 18,
		eventUV							= 19,
		eventUF							= 20,
		eventVRC						= 21,
		eventAROC						= 22,
		eventARSEF						= 23,
		eventARUV						= 24,
		eventARUF						= 25,
		eventABR						= 26,
		eventCLP						= 27,
		eventBF							= 28,
		eventLS							= 29,
		eventSD							= 30,
		eventART						= 31,
		eventOV							= 32,
		eventAROV						= 33,
		eventOF							= 34,
		eventAROF						= 35,
		eventARLS						= 36,
		eventSI							= 37,
		eventCLC						= 38,
		eventFltProf					= 39,
		eventFltLoc						= 40,
		eventNVS						= 41,
		eventNAP						= 42,
		eventARNAP						= 43,
		eventSEC						= 44,
		eventOCIDA						= 45,
		eventOCIDB						= 46,
		eventOCIDC						= 47,
		eventEFID						= 48,
		eventSEFID						= 49,
		eventARSEC						= 50,
		eventGrpProtTypeLast			= 51,

		/// <summary>
		/// The variable-type group also restarts at 0 and ends with eventGrpVarTypeLast at 51, one
		/// past eventOpCtrlAllEnabledProt.
		/// </summary>
		eventGrpVarTypeFirst			= 0,			// 0
		eventChangedStngs				= 0,			// 0x00
		eventOpCtrlProt					= 1,			// 0x01
		eventOpCtrlEF					= 2,			// 0x02
		eventOpCtrlSEF					= 3,          // 0x03
		eventOpCtrlLL					= 4,          // 0x04
		eventOpCtrlCLP					= 5,          // 0x05
		eventOpCtrlAR					= 6,          // 0x06
		eventOpCtrlABR					= 7,          // 0x07
		eventOpCtrlGrpN					= 8,          // 0x08
		eventOpCtrlCCV					= 9,          // 0x09
		eventDRVE_OpenSent				= 10,         // 0x0A
		eventDRVE_CloseSent				= 11,         // 0x0B
		eventDRVE_StateOpen				= 12,         // 0x0C
		eventDRVE_StateClosed			= 13,         // 0x0D
		eventDRVE_DrvNotReady			= 14,         // 0x0E
		eventDRVE_DrvCmdAccepted		= 15,         // 0x0F
		eventExcessiveTt				= 16,         // 0x10
		eventExcessiveTc				= 17,         // 0x11
		eventOpenToLockout				= 18,         // 0x12
		eventAuxTripInfo1				= 19,         // 0x13
		eventAuxTripInfo2				= 20,         // 0x14
		eventAuxTripInfo3				= 21,         // 0x15
		eventAuxTripInfo4				= 22,         // 0x16
		eventLockoutState				= 23,         // 0x17
		eventDSPMngrState				= 24,         // 0x18
		eventAuxFltLoc					= 25,         // 0x19
		eventLogFltVals					= 26,         // 0x1A
		eventOpCtrlRstFltFlgs			= 27,         // 0x1B
		eventAuxRsrvd4					= 28,         // 0x1C
		eventCloseBlockedByCLC			= 29,         // 0x1D
		eventProtElemAlarm				= 30,         // 0x1E
		eventSensorSimTestSeqChanged	= 31,         // 0x1F
		eventSensorSimTestModeChanged	= 32,         // 0x20
		eventSensorSimTestFinishedOnEvent	= 33,     // 0x21
		eventSensorSimTestFinishedOnTime	= 34,     // 0x22
		eventSensorSimAborted				= 35,     // 0x23
		eventSensorSimStop					= 36,     // 0x24
		eventSensorSimCompleted				= 37,     // 0x25
		eventOpCtrlUV					= 38,		// 0x26
		eventOpCtrlOV					= 39,		// 0x27
		eventOpCtrlUF					= 40,		// 0x28
		eventOpCtrlOF					= 41,		// 0x29
		eventOpCtrlVU					= 42,		// 0x2A
		eventOpCtrlCU					= 43,		// 0x2B
		eventOpCtrlBF					= 44,		// 0x2C
		eventOpCtrlLS					= 45,		// 0x2D
		eventOpCtrlNVS					= 46,		// 0x2E
		eventOpCtrlNAP					= 47,			// 0x2F
		eventOpCtrlVoltProt					= 48,		// 0x30
		eventOpCtrlFreqProt					= 49,		// 0x31
		eventOpCtrlAllEnabledProt			= 50,		// 0x32
		eventGrpVarTypeLast				= 51,			// 51
		/// <summary>
		/// eventLogTripReqTCI1 is 45, the same value as eventLogTripReqTCI, eventOpCtrlLS and
		/// eventOCIDA. Enum.Parse on any of these names gives 45, but formatting 45 may print any
		/// one of them.
		/// </summary>
		eventLogTripReqTCI1				= 45,
	}
}
